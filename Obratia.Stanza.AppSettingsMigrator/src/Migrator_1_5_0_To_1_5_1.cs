/*
 * Moves the general settings file from version 1.5_0 to 1.5_1. It passes both version strings and
 * a JSON transform to SingleFileMigrator.MigrateJson. The transform rebuilds the Export array so
 * each location carries the new UNC fields.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    internal class Migrator_1_5_0_To_1_5_1
    {
        const string VersionFrom = "1.5_0";
        const string VersionTo = "1.5_1";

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

        /// <summary>
        /// Adds the UNC fields to every export location, defaulting to a non-UNC path with empty
        /// credentials.
        /// </summary>
        private static JObject UpdateGeneralSettings(JObject other)
        {
            AppSettingsMigrator.Log($"Update Export Location settings");
            // Export is read as a list of 1.5_0 locations with the shared serializer; the
            // null-conditional gives null when the section is absent.
            var old = other["Export"]?.ToObject<List<V1_5_0.ExportLocation>>(NewtonsoftSettings.NewtonsoftJsonSerializer);
            // A missing Export section yields an empty array.
            if (old is null)
            {
                old = new List<V1_5_0.ExportLocation>();
            }
            List<V1_5_1.ExportLocation> update = new List<V1_5_1.ExportLocation>();

            foreach (var lo in old)
            {
                update.Add(new V1_5_1.ExportLocation()
                {
                    Name = lo.Name,
                    Path = lo.Path,
                    UpdateInterval = lo.UpdateInterval,
                    DefaultFilename = lo.DefaultFilename ?? "{ProgramName}_export",
                    IsUncPath = false,
                    Username = string.Empty,
                    Password = string.Empty
                });
            }

            // The whole array is replaced, keeping the entries' order but carrying over only the
            // properties copied above.
            other["Export"] = JArray.FromObject(update, NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
