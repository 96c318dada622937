/*
 * Moves the general settings file from version 7 to 8 by rebuilding LoadBalance through
 * SingleFileMigrator.MigrateJson. The section is read as V5, its nodes are copied into V8 nodes,
 * and the V8 object is written back over the same key.
 */
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_7_To_8
{
    private const string VersionFrom = "7";
    private const string VersionTo = "8";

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

        // A missing LoadBalance key falls back to a default V5 object, so a V8 section is written
        // even when none existed.
        var loadBalance = other["LoadBalance"]?.ToObject<V5.LoadBalanceSettings>(NewtonsoftSettings.NewtonsoftJsonSerializer) ?? new V5.LoadBalanceSettings();

        var nodes = new List<V8.LoadBalanceSettings.Node>();
        foreach (var node in loadBalance.Nodes)
        {
            nodes.Add(new V8.LoadBalanceSettings.Node(node.Host, node.Port, node.RedirectUri));
        }

        // Only Enabled, Role and Nodes are carried over. Strategy, which the 4 to 5 step set, is
        // not copied, so the written section holds only what the V8 model serializes.
        var newLoadBalance = new V8.LoadBalanceSettings
        {
            Enabled = loadBalance.Enabled,
            Role = (V8.LoadBalanceSettings.RoleType)loadBalance.Role,
            Nodes = nodes.Any() ? nodes : new List<V8.LoadBalanceSettings.Node>()
        };

        other["LoadBalance"] = JObject.FromObject(newLoadBalance, NewtonsoftSettings.NewtonsoftJsonSerializer);

        return other;
    }
}
