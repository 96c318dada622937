/*
 * Moves the general settings file from version 2.1_0 to 2.3_0. Migrate logs the start and end of a
 * single call to SingleFileMigrator.MigrateJson. That call gets both version strings and
 * UpdateGeneralSettings, the callback that edits the parsed JObject.
 */
using Newtonsoft.Json.Linq;
using Obratia.Stanza.AppSettingsMigrator.V2_3_0;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_2_1_0_To_2_3_0
{
    private const string VersionFrom = "2.1_0";
    private const string VersionTo = "2.3_0";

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
        AppSettingsMigrator.Log("Update General settings for Speechmatics");
        // Overwrites any Speechmatics section already present with a freshly serialized default,
        // unlike the 2.4_0 to 2.6_0 steps, which skip keys that already exist.
        other["Speechmatics"] = JObject.FromObject(new SpeechmaticsSettings(), NewtonsoftSettings.NewtonsoftJsonSerializer);

        return other;
    }
}
