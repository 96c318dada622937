using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AppSettingsMigrator;

/// <summary>
/// One migration step on one settings file: applied only when the file exists and its Version is
/// the step's starting version; the result is stamped with the new version and written back.
/// </summary>
internal static class SingleFileMigrator
{
    public static void MigrateJson(string file, string versionFrom, string versionTo, Func<JObject, JObject> update)
    {
        if (!File.Exists(file))
        {
            return;
        }

        var settings = JObject.Parse(File.ReadAllText(file));
        if (settings["Version"]?.ToString() != versionFrom)
        {
            return;
        }

        AppSettingsMigrator.Log($"Migrating {file} from '{versionFrom}' to '{versionTo}'");
        settings = update(settings);
        settings["Version"] = versionTo;
        File.WriteAllText(file, settings.ToString(NewtonsoftSettings.NewtonsoftFormatting));
    }

    public static void MigrateVersionOnly(string file, string versionFrom, string versionTo) =>
        MigrateJson(file, versionFrom, versionTo, settings => settings);
}
