using System;
using Obratia.Stanza.AppSettingsMigrator.Migrators;

namespace Obratia.Stanza.AppSettingsMigrator;

/// <summary>
/// Brings the settings files in <see cref="StanzaData.Path"/> to the current version: missing
/// files are created at version 1.0, then every step runs in order. A step only touches a file
/// still at the version it starts from, so files already current are left as they are.
/// </summary>
public static class AppSettingsMigrator
{
    public static void Log(string message) => Console.WriteLine($"[settings] {message}");

    public static void Migrate()
    {
        Log($"Migrating settings files in {StanzaData.Path}");

        AppSettingsInitializer.CreateSettingsFiles();

        Migrator_1_0_To_1_2.Migrate();
        Migrator_1_2_To_2.Migrate();
        Migrator_2_To_3.Migrate();
        Migrator_3_To_4.Migrate();
        Migrator_4_To_5.Migrate();
        Migrator_5_To_6.Migrate();
        Migrator_6_To_7.Migrate();
        Migrator_7_To_8.Migrate();
        Migrator_8_To_1_4_0.Migrate();
        Migrator_1_4_0_To_1_4_1.Migrate();
        Migrator_1_4_1_To_1_4_2.Migrate();
        Migrator_1_4_2_To_1_5_0.Migrate();
        Migrator_1_5_0_To_1_5_1.Migrate();
        Migrator_1_5_1_To_1_8_0.Migrate();
        Migrator_1_8_0_To_2_1_0.Migrate();
        Migrator_2_1_0_To_2_3_0.Migrate();
        Migrator_2_3_0_To_2_4_0.Migrate();
        Migrator_2_4_0_To_2_5_0.Migrate();
        Migrator_2_5_0_To_2_6_0.Migrate();

        CertificateLocationMigrator.Migrate();

        Log("Settings files migrated.");
    }
}
