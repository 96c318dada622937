namespace Obratia.Stanza.AppSettingsMigrator.V2_3_0;

/// <summary>
/// The Speechmatics section added at version 2.3_0; unset until the user enters the service.
/// </summary>
public class SpeechmaticsSettings
{
    public string Url { get; set; }
    public string Token { get; set; }
}
