namespace Obratia.Stanza.Converters;

/// <summary>
/// The transcription settings of a Speechmatics job.
/// </summary>
public class SpeechmaticsJob
{
    public string? Language { get; set; }

    public string OperatingPoint { get; set; } = "standard";

    public string[] AdditionalVocab { get; set; } = System.Array.Empty<string>();

    public bool SpeakerDiarization { get; set; }

    public string? SpeakerChangeIndicator { get; set; }
}
