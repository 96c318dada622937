/*
 * Moves the general settings file from 2.5_0 to 2.6_0 by handing UpdateGeneralSettings to
 * SingleFileMigrator.MigrateJson. The only change adds an OpenIdConnect section serialized from
 * OpenIdConnectSettings.Default(), made in place on the passed JObject, which is also returned.
 */
using Newtonsoft.Json.Linq;
using Obratia.Stanza.AppSettingsMigrator.V2_6_0;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_2_5_0_To_2_6_0
{
    private const string VersionFrom = "2.5_0";
    private const string VersionTo = "2.6_0";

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

    internal static JObject UpdateGeneralSettings(JObject other)
    {
        AddOpenIdConnect(other);

        return other;
    }

    private static void AddOpenIdConnect(JObject other)
    {
        // An OpenIdConnect key that is already present, even one set to null, is kept unchanged,
        // so running the step twice leaves the settings as they were.
        if (other.ContainsKey("OpenIdConnect"))
        {
            return;
        }

        AppSettingsMigrator.Log("Update General settings for OpenIdConnect");
        other["OpenIdConnect"] = JObject.FromObject(OpenIdConnectSettings.Default(), NewtonsoftSettings.NewtonsoftJsonSerializer);
    }
}
