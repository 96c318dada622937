/*
 * Migrates the General settings file from 1.0 to 1.2 by handing UpdateGeneralSettings to
 * SingleFileMigrator.MigrateJson. UpdateGeneralSettings turns the single Export object into a
 * one-element Export array.
 */
using System.Collections.Generic;

using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    public class Migrator_1_0_To_1_2
    {
        const string VersionFrom = "1.0";
        const string VersionTo = "1.2";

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
            // A missing Export section yields a default ExportSettings, so the array still holds
            // one entry with default name, path and interval.
            var oldExport = other["Export"]?.ToObject<V1_0.ExportSettings>(NewtonsoftSettings.NewtonsoftJsonSerializer) ?? new V1_0.ExportSettings();
            var newExport = new List<V1_2.ExportLocation> { new V1_2.ExportLocation(oldExport.Name, oldExport.Path, oldExport.UpdateInterval) };

            other["Export"] = JArray.FromObject(newExport, NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
