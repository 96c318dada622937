namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

/// <summary>
/// Moves the General file from the old numbering ("8") to the release numbering ("1.4_0"); the
/// content is already in the shape 1.4_0 reads.
/// </summary>
internal class Migrator_8_To_1_4_0
{
    private const string VersionFrom = "8";
    private const string VersionTo = "1.4_0";

    public static void Migrate()
    {
        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' started.");

        SingleFileMigrator.MigrateVersionOnly(SettingsFiles.GeneralSettings, VersionFrom, VersionTo);

        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' ended.");
    }
}
