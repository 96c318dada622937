/*
 * Moves settings from version 5 to 6. SingleFileMigrator.MigrateVersionOnly changes only the
 * version of the general file, and a spelling settings file is then created if it is absent.
 */
using Newtonsoft.Json;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_5_To_6
{
    private const string VersionFrom = "5";
    private const string VersionTo = "6";

    public static void Migrate()
    {
        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' started.");

        MigrateGeneral();

        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' ended.");
    }

    private static void MigrateGeneral()
    {
        SingleFileMigrator.MigrateVersionOnly(SettingsFiles.GeneralSettings, VersionFrom, VersionTo);
        // An existing spelling file is left untouched; a new one holds a Settings key with an
        // empty array, written with the shared Newtonsoft serializer settings.
        if (!File.Exists(SettingsFiles.SpellingSettings))
        {
            InitializeSpellingSettingsFile();
        }
    }

    private static void InitializeSpellingSettingsFile()
    {
        AppSettingsMigrator.Log($"Initializing Spelling file ({SettingsFiles.SpellingSettings})...");
        var spellingFilter = new
        {
            Settings = Array.Empty<string>()
        };
        
        File.WriteAllText(SettingsFiles.SpellingSettings, JsonConvert.SerializeObject(spellingFilter, NewtonsoftSettings.NewtonsoftJsonSerializerSettings));
    }
}
