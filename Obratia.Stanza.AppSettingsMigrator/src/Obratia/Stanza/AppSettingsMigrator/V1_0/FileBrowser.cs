/*
 * The FileBrowser section of the Glim file at version 1.0: every switch off, no excluded files.
 */
using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

public class FileBrowser
{
    public bool AlwaysAllowDrives { get; set; }
    public bool LimitObjectStorageResults { get; set; }
    public bool AlwaysAllowUncLocations { get; set; }
    public List<string> ExcludedFiles { get; set; } = new();
}
