namespace Obratia.Stanza.AppSettingsMigrator.V1_0;

/// <summary>
/// The asset-server section at version 1.0. It is created empty: servers are added by the user.
/// </summary>
public class AvidSettings
{
}
