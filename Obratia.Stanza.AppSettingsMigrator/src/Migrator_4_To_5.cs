/*
 * Moves the general settings file from version 4 to 5 by rebuilding the LoadBalance section
 * through SingleFileMigrator.MigrateJson. The old section is read into the V2 model, each node is
 * copied into the V5 node type, and the V5 object is serialized back over the same key.
 */
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_4_To_5
{
    private const string VersionFrom = "4";
    private const string VersionTo = "5";

    public static void Migrate()
    {
        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' started.");

        MigrateGeneral();

        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' ended.");
    }

    private static void MigrateGeneral()
    {
        SingleFileMigrator.MigrateJson(SettingsFiles.GeneralSettings, VersionFrom, VersionTo, UpdateGeneralSettings);
    }

    private static JObject UpdateGeneralSettings(JObject other)
    {
        AppSettingsMigrator.Log("Update Load balance settings settings");
        
        // A missing LoadBalance key falls back to a default V2 object, so a V5 section is written
        // even when none existed.
        var loadBalance = other["LoadBalance"]?.ToObject<V2.LoadBalanceSettings>(NewtonsoftSettings.NewtonsoftJsonSerializer) ?? new V2.LoadBalanceSettings();
        
        var nodes = new List<V5.LoadBalanceSettings.Node>();
        foreach (var node in loadBalance.Nodes)
        {
            nodes.Add(new V5.LoadBalanceSettings.Node(node.Host, node.Port, node.RedirectUri));
        }
        
        var newLoadBalance = new V5.LoadBalanceSettings
        {
            Enabled = loadBalance.Enabled,
            Role = (V5.LoadBalanceSettings.RoleType)loadBalance.Role,
            Strategy = (V5.LoadBalanceSettings.StrategyType)loadBalance.Strategy,
            Nodes = nodes.Any() ? nodes : new List<V5.LoadBalanceSettings.Node>()
        };
        
        other["LoadBalance"] = JObject.FromObject(newLoadBalance, NewtonsoftSettings.NewtonsoftJsonSerializer);

        return other;
    }
}
