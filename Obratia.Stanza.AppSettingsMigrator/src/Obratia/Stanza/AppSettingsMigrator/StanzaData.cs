using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Obratia.Stanza.AppSettingsMigrator;

/// <summary>
/// The folder where Stanza keeps its settings files, database, certificates and backups. The
/// server sets it from --data-path; the default is the machine-wide data folder of the platform.
/// </summary>
public static class StanzaData
{
    public static string Path { get; set; } = DefaultPath();

    /// <summary>Whether this is a debug build.</summary>
    public static bool IsDebug =>
#if DEBUG
        true;
#else
        false;
#endif

    private static string DefaultPath()
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            return "/Library/Application Support/net.obratia.stanza";
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obratia", "Stanza");
        return "/var/lib/net.obratia.stanza";
    }
}
