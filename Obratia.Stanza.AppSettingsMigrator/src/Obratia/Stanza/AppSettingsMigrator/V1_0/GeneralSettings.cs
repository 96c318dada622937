namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

/// <summary>
/// Shape of the General settings file at version 1.0.
/// </summary>
public class GeneralSettings
{
    public string Version { get; set; }
    public TtsCredentials TtsCredentials { get; set; }
    public AvidSettings Avid { get; set; }
    public ExportSettings Export { get; set; }
    public LongRunningOperationsSettings LongRunningOperations { get; set; }
    public UserPreferences UserPreferences { get; set; }
}
