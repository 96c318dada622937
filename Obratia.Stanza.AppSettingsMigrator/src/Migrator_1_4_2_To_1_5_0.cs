/*
 * Migrates the General settings file from 1.4_2 to 1.5_0 by rebuilding each Export location with
 * an added fourth value.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    internal class Migrator_1_4_2_To_1_5_0
    {
        const string VersionFrom = "1.4_2";
        const string VersionTo = "1.5_0";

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
            // A missing Export section becomes an empty list, so the result is an empty array
            // rather than null.
            var old = other["Export"]?.ToObject<List<V1_2.ExportLocation>>(NewtonsoftSettings.NewtonsoftJsonSerializer);
            if (old is null)
            {
                old = new List<V1_2.ExportLocation>();
            }
            List<V1_5_0.ExportLocation> update = new List<V1_5_0.ExportLocation>();
                
            foreach(var lo in old)
            {
                // Every location gets the same literal string {ProgramName}_export. It is not an
                // interpolated string, so the braces stay as text.
                update.Add(new V1_5_0.ExportLocation(lo.Name, lo.Path, lo.UpdateInterval, "{ProgramName}_export"));
            }

            other["Export"] = JArray.FromObject(update, NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
