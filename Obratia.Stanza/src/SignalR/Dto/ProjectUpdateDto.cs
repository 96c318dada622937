using System;

namespace Obratia.Stanza.SignalR.Dto;

/// <summary>
/// Represents a DTO that can be used to update a project
/// </summary>
public class ProjectUpdateDto
{ 
    /// <summary>
    /// Name of the project.
    /// </summary>
    public string Name { get; set; }
        

    /// <summary>
    /// Datetime indicating the due date of the project.
    /// </summary>
    public DateTime? DueDateTime { get; set; }

    /// <summary>
    /// Status of the project.
    /// </summary>
    public Guid? StatusId { get; set; }
        
    /// <summary>
    /// Assignee of the project.
    /// </summary>
    public UserInfoDto Assignee { get; set; }
        
    public CaptionsConfigurationDto Configuration { get; set; } 

    public string VideoFile { get; set; }

    /// <summary>
    /// Nullable so an update can tell "not sent" from false.
    /// </summary>
    public bool? VideoFileOpen { get; set; }

    public string SelectedTimecodeTrack { get; set; }

    public string UserDefinedTimecode { get; set; }
        
    public string AvidMobId { get; set; }

    /// <summary> Needed for serialization </summary>
    public ProjectUpdateDto()
    {

    }
}
