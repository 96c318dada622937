/*
 * Migrates the General settings file from 1.4_0 to 1.4_1 by reading the LoadBalance section into
 * the older settings type and writing it back in the V1_4_1 shape. The version strings contain an
 * underscore and are passed to SingleFileMigrator.MigrateJson exactly as written.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    internal class Migrator_1_4_0_To_1_4_1
    {
        const string VersionFrom = "1.4_0";
        const string VersionTo = "1.4_1";

        public static void Migrate()
        {
            AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' started.");
            MigrateGeneral();
            AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' ended.");
        }

        private static void MigrateGeneral()
        {
            SingleFileMigrator.MigrateJson(SettingsFiles.GeneralSettings, VersionFrom, VersionTo,
                UpdateGeneralSettings);

        }

        private static JObject UpdateGeneralSettings(JObject other)
        {
            AppSettingsMigrator.Log($"Update Load balance settings settings");
            // A missing LoadBalance section falls back to a default object.
            var old = other["LoadBalance"]?.ToObject<V8.LoadBalanceSettings>(NewtonsoftSettings.NewtonsoftJsonSerializer) ?? new V8.LoadBalanceSettings();
            List<V1_4_1.LoadBalanceSettings.Node> nodes = new List<V1_4_1.LoadBalanceSettings.Node>();
            foreach (var oldNode in old.Nodes)
            {
                // Each node keeps only its host, port and redirect URI.
                nodes.Add(new V1_4_1.LoadBalanceSettings.Node(oldNode.Host, oldNode.Port, oldNode.RedirectUri));
            }

            // Role maps Core to Core and every other value to Node; Enabled is copied unchanged.
            var update = new V1_4_1.LoadBalanceSettings
            {
                Enabled = old.Enabled,
                Role = (old.Role == V8.LoadBalanceSettings.RoleType.Core) ? V1_4_1.LoadBalanceSettings.RoleType.Core : V1_4_1.LoadBalanceSettings.RoleType.Node,
                Nodes = nodes.Any()?nodes: new List<V1_4_1.LoadBalanceSettings.Node>(),
            };
            other["LoadBalance"] = JObject.FromObject(update, NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
