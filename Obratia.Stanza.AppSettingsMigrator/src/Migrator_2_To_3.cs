/*
 * Moves the general settings file from version 2 to 3 through SingleFileMigrator.MigrateJson,
 * whose callback UpdateGeneralSettings adds a Fonts entry.
 */
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_2_To_3
{
    private const string VersionFrom = "2";
    private const string VersionTo = "3";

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
        AppSettingsMigrator.Log("Add Fonts settings");
        // Writes an empty JSON array, replacing any Fonts value already there, because no presence
        // check is made first.
        other["Fonts"] = JArray.FromObject(Array.Empty<string>(), NewtonsoftSettings.NewtonsoftJsonSerializer);

        return other;
    }
}
