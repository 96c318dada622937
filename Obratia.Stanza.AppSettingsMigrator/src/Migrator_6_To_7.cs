/*
 * Moves the general settings file from version 6 to 7 through SingleFileMigrator.MigrateJson, with
 * UpdateGeneralSettings adding an Authentication section.
 */
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_6_To_7
{
    private const string VersionFrom = "6";
    private const string VersionTo = "7";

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
        AppSettingsMigrator.Log("Add Authentication settings");
        const string authentication = @"{""Type"": ""None""}";
        // Sets Type to None and replaces any Authentication section already present; this is the
        // same Type key that the 2.3_0 to 2.4_0 step checks for Windows.
        other["Authentication"] = JObject.FromObject(JObject.Parse(authentication), NewtonsoftSettings.NewtonsoftJsonSerializer);

        return other;
    }
}
