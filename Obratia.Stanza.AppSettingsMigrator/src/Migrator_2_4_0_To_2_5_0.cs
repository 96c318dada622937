/*
 * Moves the general settings file from 2.4_0 to 2.5_0 by handing UpdateGeneralSettings to
 * SingleFileMigrator.MigrateJson. The only change adds an ApiTokens section serialized from
 * ApiTokenSettings.Default(), made in place on the passed JObject, which is also returned.
 */
using Newtonsoft.Json.Linq;
using Obratia.Stanza.AppSettingsMigrator.V2_5_0;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_2_4_0_To_2_5_0
{
    private const string VersionFrom = "2.4_0";
    private const string VersionTo = "2.5_0";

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
        AddApiTokens(other);

        return other;
    }

    private static void AddApiTokens(JObject other)
    {
        // An ApiTokens key that is already present is left as it is, so its existing values
        // survive and repeating the step changes nothing.
        if (other.ContainsKey("ApiTokens"))
        {
            return;
        }

        AppSettingsMigrator.Log("Update General settings for ApiTokens");
        other["ApiTokens"] = JObject.FromObject(ApiTokenSettings.Default(), NewtonsoftSettings.NewtonsoftJsonSerializer);
    }
}
