namespace Obratia.Stanza.AppSettingsMigrator.V1_2;

/// <summary>
/// One entry of the Export list at version 1.2.
/// </summary>
public class ExportLocation
{
    public ExportLocation()
    {
    }

    public ExportLocation(string name, string path, int updateInterval)
    {
        Name = name;
        Path = path;
        UpdateInterval = updateInterval;
    }

    public string Name { get; set; }
    public string Path { get; set; }
    public int UpdateInterval { get; set; }
}
