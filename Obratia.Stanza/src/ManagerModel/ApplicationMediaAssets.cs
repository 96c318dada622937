using System.Linq;
using System.Reflection;

namespace Obratia.Stanza.ManagerModel;

/// <summary>
/// Media files shipped with the application, such as the audio-only placeholder, and the paths they may be loaded from.
/// </summary>
public static class ApplicationMediaAssets
{
    /// <summary>
    /// File name of the animated GIF video placeholder.
    /// </summary>
    public const string AudioOnlyPlaceholderFileName = "audioonly.gif";

    /// <summary>
    /// Full paths accepted for the audio-only placeholder (assembly directory first, then application base directory).
    /// </summary>
    private static readonly Lazy<string[]> AllowedPaths = new Lazy<string[]>(BuildAllowedPaths);

    /// <summary>
    /// True when the given absolute path names a permitted application placeholder file.
    /// </summary>
    public static bool IsApplicationMediaAsset(string absolutePath)
    {
        if (string.IsNullOrWhiteSpace(absolutePath))
        {
            return false;
        }

        // Off Windows a backslash is an ordinary file name character, so it is turned into '/'
        // before resolving; otherwise "dir\audioonly.gif" would never match an allowed path.
        if (!OperatingSystem.IsWindows())
        {
            absolutePath = absolutePath.Replace('\\', '/');
        }

        string full;
        // Any path that Path.GetFullPath rejects is treated as not allowed instead of throwing.
        try
        {
            full = Path.GetFullPath(absolutePath);
        }
        catch
        {
            return false;
        }

        // Comparison ignores case on every platform, matching how duplicates are removed in
        // BuildAllowedPaths.
        return AllowedPaths.Value.Any(allowed =>
            string.Equals(allowed, full, StringComparison.OrdinalIgnoreCase));
    }

    public static IReadOnlyList<string> GetAllowedPaths() => AllowedPaths.Value;

    /// <summary>
    /// Each source is guarded on its own so that one failing lookup still leaves the other
    /// directory usable. When both fail the result is empty and no path is accepted.
    /// </summary>
    private static string[] BuildAllowedPaths()
    {
        var directories = new List<string>();

        try
        {
            var assemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (!string.IsNullOrWhiteSpace(assemblyDir))
            {
                directories.Add(assemblyDir);
            }
        }
        catch
        {
        }

        try
        {
            if (!string.IsNullOrWhiteSpace(AppContext.BaseDirectory))
            {
                directories.Add(AppContext.BaseDirectory);
            }
        }
        catch
        {
        }

        var paths = new List<string>();
        foreach (var directory in directories)
        {
            try
            {
                var candidate = Path.GetFullPath(Path.Combine(directory, AudioOnlyPlaceholderFileName));
                // The assembly directory and the base directory are often the same, so the second
                // one would only add a duplicate.
                if (!paths.Contains(candidate, StringComparer.OrdinalIgnoreCase))
                {
                    paths.Add(candidate);
                }
            }
            catch
            {
            }
        }

        return paths.ToArray();
    }
}
