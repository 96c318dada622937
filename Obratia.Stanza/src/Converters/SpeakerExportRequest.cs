using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Converters;

// What one speaker export asks for: the speakers to export, optional base profiles to add the new ones to,
// the audio channels and track to enrol from, and whether to apply the project's timecode offset.
public class SpeakerExportRequest
{
    public List<SpeakerExportChoice> Speakers { get; set; } = new();
    public SpeakerProfileFileDto? BaseProfiles { get; set; }
    /// <summary>
    /// Null or empty means channel 0 is used for enrolment.
    /// </summary>
    public int[] SelectedChannels { get; set; }
    /// <summary>
    /// Null means track -1 is passed to the enrolment.
    /// </summary>
    public int? Track { get; set; }
    public bool IsOffsetted { get; set; }
}
