namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

/// <summary>
/// The cloud speech service credentials at version 1.0; unset until the user enters them.
/// </summary>
public class TtsCredentials
{
    public string HostName { get; set; }
    public string LegacyAccessKey { get; set; }
    public string LegacySecretKey { get; set; }
    public string ProjectId { get; set; }
}
