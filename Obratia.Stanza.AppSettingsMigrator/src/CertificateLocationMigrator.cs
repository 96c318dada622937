/*
 * Moves certificate files that the web server settings reference out of the install directory into
 * a certificate folder under the data directory, then rewrites their paths in the JSON. Migrate
 * parses the file, Relocate walks the Kestrel endpoints and handles each Path and KeyPath, and
 * Move moves the file. The JSON is written back only when at least one path changed. Failures are
 * logged rather than thrown, including invalid JSON.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator.Migrators;

internal static class CertificateLocationMigrator
{
    internal const string CertificateDirectory = "certificate";
    
    public static void Migrate() => 
        Migrate(SettingsFiles.WebServerSettings, AppContext.BaseDirectory, StanzaData.Path);

    internal static void Migrate(string webServerSettingsFile, string installDirectory, string dataDirectory)
    {
        try
        {
            if (!File.Exists(webServerSettingsFile)) return;

            var settings = JObject.Parse(File.ReadAllText(webServerSettingsFile));
            if (!Relocate(settings, installDirectory, dataDirectory)) return;

            File.WriteAllText(webServerSettingsFile, settings.ToString(NewtonsoftSettings.NewtonsoftFormatting));
            AppSettingsMigrator.Log($"Updated certificate paths in {webServerSettingsFile}.");
        }
        catch (Exception ex)
        {
            AppSettingsMigrator.Log($"Certificate relocation skipped: {webServerSettingsFile} could not be updated ({ex.Message}).");
        }
    }

    private static bool Relocate(JObject settings, string installDirectory, string dataDirectory)
    {
        // Settings without a Kestrel.Endpoints object have nothing to relocate.
        if (settings["Kestrel"]?["Endpoints"] is not JObject endpoints) return false;

        var relocated = false;
        foreach (var endpoint in endpoints.Properties())
        {
            if (endpoint.Value is not JObject configuration) continue;
            if (configuration["Certificate"] is not JObject certificate) continue;

            var url = configuration["Url"]?.Value<string>();
            // An endpoint with no Url is still processed; only an explicit non-https URL is
            // skipped.
            if (url != null && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)) continue;

            // The |= operator does not short-circuit, so KeyPath is handled even when Path already
            // moved.
            relocated |= Relocate(certificate, "Path", installDirectory, dataDirectory);
            relocated |= Relocate(certificate, "KeyPath", installDirectory, dataDirectory);
        }

        return relocated;
    }

    private static bool Relocate(JObject certificate, string name, string installDirectory, string dataDirectory)
    {
        var configured = certificate[name]?.Value<string>();
        if (string.IsNullOrWhiteSpace(configured)) return false;

        // Relative paths resolve against the install directory. For example, install C:\App with
        // certs\site.pfx gives C:\App\certs\site.pfx, which IsInside accepts, so the file goes to
        // <data>\certificate\site.pfx. Paths outside the install directory are left alone.
        var path = Resolve(installDirectory, configured);
        if (!IsInside(installDirectory, path)) return false;

        var relocated = Path.GetFullPath(Path.Combine(
            dataDirectory, CertificateDirectory, Path.GetFileName(path)));
        // This covers a file that already sits at its target, which can happen when the data
        // directory lies inside the install directory, so a rerun changes nothing.
        if (string.Equals(path, relocated, StringComparison.OrdinalIgnoreCase)) return false;

        if (!Move(path, relocated)) return false;

        certificate[name] = relocated;
        return true;
    }

    private static bool Move(string from, string to)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(to));

            // Nothing already in the data store is overwritten; the copy being superseded is kept aside.

            if (!File.Exists(from))
            {
                // A missing source still counts as success, so the setting is repointed to the
                // target path.
                AppSettingsMigrator.Log($"Certificate path now {to} (nothing at {from} to move).");
                return true;
            }

            if (File.Exists(to))
            {
                // The file already at the target is renamed with a UTC timestamp suffix before the
                // incoming file takes its name.
                var superseded = $"{to}.replaced-{DateTime.UtcNow:yyyyMMddHHmmss}";
                File.Move(to, superseded, overwrite: true);
                AppSettingsMigrator.Log($"Kept the superseded certificate as {superseded}");
            }

            File.Move(from, to);
            AppSettingsMigrator.Log($"Moved the certificate out of the install directory: {from} -> {to}");
            return true;
        }
        catch (Exception ex)
        {
            AppSettingsMigrator.Log($"Could not move {from} to {to} ({ex.Message}); the setting is left pointing at {from}.");
            return false;
        }
    }

    private static string Resolve(string root, string path) =>
        Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(root, path));

    private static bool IsInside(string directory, string path)
    {
        var root = Path.GetFullPath(directory);
        // The trailing separator stops a sibling such as C:\App2 from matching the prefix C:\App.
        if (!root.EndsWith(Path.DirectorySeparatorChar)) root += Path.DirectorySeparatorChar;

        return path.StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }
}
