namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

/// <summary>
/// One location alias of the Locations file. The 1.0 file is created with none, and no step
/// reads or rewrites them.
/// </summary>
public class AliasWrapper
{
}
