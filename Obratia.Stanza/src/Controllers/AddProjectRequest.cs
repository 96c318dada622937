/*
 * Holds the fields for adding a project as plain settable properties, with no validation or
 * defaults.
 */
using Obratia.Stanza.SignalR.Dto;

namespace Obratia.Stanza.Controllers;

public class AddProjectRequest
{
    public string ProjectName { get; set; }
    public string VideoFile { get; set; }
    /// <summary>
    /// Nullable, so an omitted value stays null rather than false.
    /// </summary>
    public bool? VideoFileOpen { get; set; }
    public string SubtitleFile { get; set; }
    /// <summary>
    /// Kept as a string, so this class does not parse the date.
    /// </summary>
    public string DueDateTime { get; set; }
    public CaptionsConfigurationDto Configuration { get; set; }
    public string Language { get; set; }
    public string SelectedTimecodeTrack { get; set; }
    public string UserDefinedTimecode { get; set; }
}
