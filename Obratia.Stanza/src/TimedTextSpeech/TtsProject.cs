namespace Obratia.Stanza.TimedTextSpeech;

/// <summary>
/// A project of the cloud speech service, which its transcription jobs are filed under.
/// </summary>
public class TtsProject
{
    public string Id { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;
}
