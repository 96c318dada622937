/*
 * Migrates the General settings file from 1.2 to 2 by adding a LoadBalance section built from a
 * default V2.LoadBalanceSettings.
 */
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    internal class Migrator_1_2_To_2
    {
        const string VersionFrom = "1.2";
        const string VersionTo = "2";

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
            AppSettingsMigrator.Log($"Update Export Location settings");

            // The assignment replaces any LoadBalance section already present, so earlier values
            // are discarded.
            other["LoadBalance"] = JObject.FromObject(new V2.LoadBalanceSettings(), NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
