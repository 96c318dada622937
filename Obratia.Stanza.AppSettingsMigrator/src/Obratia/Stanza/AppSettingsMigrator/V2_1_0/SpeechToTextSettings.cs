namespace Obratia.Stanza.AppSettingsMigrator.V2_1_0;

/// <summary>
/// The SpeechToText section added at version 2.1_0.
/// </summary>
public class SpeechToTextSettings
{
    public bool UseGpu { get; set; } = true;
}
