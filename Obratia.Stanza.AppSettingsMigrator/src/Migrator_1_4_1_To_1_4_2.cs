/*
 * Migrates the General settings file from 1.4_1 to 1.4_2 by reshaping LoadBalance: the node list
 * moves to WorkersNodes and a MainNode entry is added.
 */
using System.Linq;

using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    internal class Migrator_1_4_1_To_1_4_2
    {
        const string VersionFrom = "1.4_1";
        const string VersionTo = "1.4_2";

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
            // A missing LoadBalance section falls back to a default V1_4_1 object.
            var old = other["LoadBalance"]?.ToObject<V1_4_1.LoadBalanceSettings>(NewtonsoftSettings.NewtonsoftJsonSerializer) ?? new V1_4_1.LoadBalanceSettings();

            // Role maps Core to Core and anything else to Node. MainNode is always set to a fixed
            // host on port 7000 with a matching redirect URI, whatever nodes already exist.
            var update = new V1_4_2.LoadBalanceSettings
            {
                Enabled = old.Enabled,
                Role = (old.Role == V1_4_1.LoadBalanceSettings.RoleType.Core) ? V1_4_2.LoadBalanceSettings.RoleType.Core : V1_4_2.LoadBalanceSettings.RoleType.Node,
                WorkersNodes = old.Nodes.Any()? old.Nodes.Select(x => new V1_4_2.LoadBalanceSettings.Node(x.Host, x.Port, x.RedirectUri)).ToList() : new(),
                MainNode = new("mainnode", 7000, "http://mainnode:7000/")
            };
            other["LoadBalance"] = JObject.FromObject(update, NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
