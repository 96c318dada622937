namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

/// <summary>
/// Shape of the Glim (media) settings file at version 1.0.
/// </summary>
public class GlimSettings
{
    public string Version { get; set; }
    public FileBrowser FileBrowser { get; set; }
    public CacheSettings Cache { get; set; }
    public EncodeSettings Encode { get; set; }
}
