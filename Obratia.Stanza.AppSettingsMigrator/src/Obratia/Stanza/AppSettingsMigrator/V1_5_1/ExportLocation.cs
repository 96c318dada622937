namespace Obratia.Stanza.AppSettingsMigrator.V1_5_1;

/// <summary>
/// One entry of the Export list at version 1.5_1: 1.5_0 plus network-share (UNC) credentials.
/// </summary>
public class ExportLocation
{
    public string Name { get; set; }
    public string Path { get; set; }
    public int UpdateInterval { get; set; }
    public string DefaultFilename { get; set; }
    public bool IsUncPath { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
}
