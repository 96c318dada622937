/*
 * Moves the general settings file from 2.3_0 to 2.4_0 through SingleFileMigrator.MigrateJson, with
 * UpdateGeneralSettings as the edit step. That step makes two independent in-place changes to one
 * JObject: an Authentication type of Windows becomes BuiltIn, and a default ForwardedHeaders
 * section is added when missing. UpdateGeneralSettings is internal, so it can be run on a JObject
 * without any file.
 */
using Newtonsoft.Json.Linq;
using Obratia.Stanza.AppSettingsMigrator.V2_4_0;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_2_3_0_To_2_4_0
{
    private const string VersionFrom = "2.3_0";
    private const string VersionTo = "2.4_0";

    private const string RemovedWindowsAuthenticationType = "Windows";
    private const string ReplacementAuthenticationType = "BuiltIn";
    private const string AuthenticationTypeKey = "Type";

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
        ReplaceRemovedAuthenticationType(other);
        AddForwardedHeaders(other);

        return other;
    }

    private static void ReplaceRemovedAuthenticationType(JObject other)
    {
        // A missing Authentication key, or one holding a non-object value such as null or a
        // string, leaves the settings unchanged.
        if (other["Authentication"] is not JObject auth)
        {
            return;
        }

        var currentType = auth[AuthenticationTypeKey]?.Value<string>();
        // The match ignores case, so 'windows' or 'WINDOWS' is also replaced; a missing Type gives
        // null, which never matches.
        if (!string.Equals(currentType, RemovedWindowsAuthenticationType, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        AppSettingsMigrator.Log(
            $"Authentication type '{currentType}' has been removed; setting it to '{ReplacementAuthenticationType}'. " +
            "Windows and domain logins will no longer work — see the release notes.");
        auth[AuthenticationTypeKey] = ReplacementAuthenticationType;
    }

    private static void AddForwardedHeaders(JObject other)
    {
        // Skips when the key exists, even with a null value, so an existing section is kept and a
        // second run adds nothing.
        if (other.ContainsKey("ForwardedHeaders"))
        {
            return;
        }

        AppSettingsMigrator.Log("Update General settings for ForwardedHeaders");
        other["ForwardedHeaders"] = JObject.FromObject(ForwardedHeadersSettings.Default(), NewtonsoftSettings.NewtonsoftJsonSerializer);
    }
}
