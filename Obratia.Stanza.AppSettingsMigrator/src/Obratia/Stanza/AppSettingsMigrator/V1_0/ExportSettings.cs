namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

/// <summary>
/// The single export location of version 1.0. The default one is named "Default" with no path,
/// which the server replaces with the export folder in its data path.
/// </summary>
public class ExportSettings
{
    public string Name { get; set; } = "Default";
    public string Path { get; set; } = string.Empty;
    public int UpdateInterval { get; set; } = 50;
}
