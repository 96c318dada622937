/*
 * Moves settings from version 3 to 4. SingleFileMigrator.MigrateVersionOnly changes only the
 * version of the general file. A separate web server settings file is then created if it does not
 * exist yet. That file holds the version, a Kestrel section taken from DefaultWebServerSettings
 * and Encrypted set to false, serialized with the shared Newtonsoft settings.
 */
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal class Migrator_3_To_4
{
    private const string VersionFrom = "3";
    private const string VersionTo = "4";

    /// <summary>
    /// Anonymous object that serializes to a Kestrel endpoint layout: HTTP on port 7000 and HTTPS
    /// on port 7001, both on all hosts. The certificate path is absolute on macOS and relative
    /// elsewhere, and it is evaluated once, when the class is first used.
    /// </summary>
    private static object DefaultWebServerSettings { get; } =
        new
        {
            Endpoints = new
            {
                Default = new
                {
                    Url = "http://*:7000"
                },
                Https = new
                {
                    Url = "https://*:7001",
                    Certificate = new
                    {
                        Path = RuntimeInformation.IsOSPlatform(OSPlatform.OSX)
                            ? "/Library/Application Support/net.obratia.stanza/certificate/certificate.pfx"
                            : Path.Combine("certificate", "certificate.pfx"),
                        Password = "<certificate-password>"
                    }
                }
            }
        };

    public static void Migrate()
    {
        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' started.");

        MigrateGeneral();

        AppSettingsMigrator.Log($"Migrations: '{VersionFrom}' -> '{VersionTo}' ended.");
    }

    private static void MigrateGeneral()
    {
        SingleFileMigrator.MigrateVersionOnly(SettingsFiles.GeneralSettings, VersionFrom, VersionTo);
        // An existing web server file is never overwritten, so its endpoints and certificate stay
        // as they are; the check runs after the version step on the general file.
        if (!File.Exists(SettingsFiles.WebServerSettings))
        {
            InitializeWebServerSettingsFile();
        }
    }

    private static void InitializeWebServerSettingsFile()
    {
        AppSettingsMigrator.Log($"Initializing Webserver file ({SettingsFiles.WebServerSettings})...");

        var webserverSettings = new
        {
            Version = VersionTo,
            Kestrel = DefaultWebServerSettings,
            Encrypted = false
        };

        File.WriteAllText(SettingsFiles.WebServerSettings, JsonConvert.SerializeObject(webserverSettings, NewtonsoftSettings.NewtonsoftJsonSerializerSettings));
    }
}
