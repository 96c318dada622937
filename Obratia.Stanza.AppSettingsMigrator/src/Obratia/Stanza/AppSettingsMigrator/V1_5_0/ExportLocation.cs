namespace Obratia.Stanza.AppSettingsMigrator.V1_5_0;

/// <summary>
/// One entry of the Export list at version 1.5_0: 1.2 plus the default file name pattern.
/// </summary>
public class ExportLocation
{
    public ExportLocation()
    {
    }

    public ExportLocation(string name, string path, int updateInterval, string defaultFilename)
    {
        Name = name;
        Path = path;
        UpdateInterval = updateInterval;
        DefaultFilename = defaultFilename;
    }

    public string Name { get; set; }
    public string Path { get; set; }
    public int UpdateInterval { get; set; }
    public string DefaultFilename { get; set; }
}
