/*
 * Migrates the General settings file from 1.8_0 to 2.1_0. LoadBalance is rewritten in the V2_1_0
 * shape, and default Workers and SpeechToText sections are added.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators
{
    internal class Migrator_1_8_0_To_2_1_0
    {
        const string VersionFrom = "1.8_0";
        const string VersionTo = "2.1_0";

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
            AppSettingsMigrator.Log($"Update General settings for load balancing");
            // This read uses the default serializer, and a missing section becomes a default
            // object.
            var old = other["LoadBalance"]?.ToObject<V1_4_2.LoadBalanceSettings>() ?? new V1_4_2.LoadBalanceSettings();

            // Enabled and WorkersNodes carry over and Role keeps Core or becomes Node. The 1.4_2
            // MainNode is not carried into the new shape.
            var update = new V2_1_0.LoadBalanceSettings
            {
                Enabled = old.Enabled,
                Role = old.Role == V1_4_2.LoadBalanceSettings.RoleType.Core ? V2_1_0.LoadBalanceSettings.RoleType.Core : V2_1_0.LoadBalanceSettings.RoleType.Node,
                WorkersNodes = old.WorkersNodes.Any()? old.WorkersNodes.Select(x => new V2_1_0.LoadBalanceSettings.Node(x.Host, x.Port, x.RedirectUri)).ToList() : new(),
                RedirectUri = ""
            };

            // Workers and SpeechToText start from their class defaults.
            var updateWorkers = new V2_1_0.WorkersSettings();

            var updateSpeechToText = new V2_1_0.SpeechToTextSettings();

            // Each assignment replaces any section of the same name already in the file.
            other["LoadBalance"] = JObject.FromObject(update, NewtonsoftSettings.NewtonsoftJsonSerializer);
            other["Workers"] = JObject.FromObject(updateWorkers, NewtonsoftSettings.NewtonsoftJsonSerializer);
            other["SpeechToText"] = JObject.FromObject(updateSpeechToText, NewtonsoftSettings.NewtonsoftJsonSerializer);
            return other;
        }
    }
}
