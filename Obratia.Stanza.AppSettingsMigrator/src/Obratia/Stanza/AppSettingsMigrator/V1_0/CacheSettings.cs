namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

/// <summary>
/// The media cache sections at version 1.0. They are created empty, so the media library's own
/// defaults apply until the user sets values.
/// </summary>
public class CacheSettings
{
    public DiskSetting Disk { get; set; }
    public MemorySettings Memory { get; set; }

    public class DiskSetting
    {
    }

    public class MemorySettings
    {
    }
}
