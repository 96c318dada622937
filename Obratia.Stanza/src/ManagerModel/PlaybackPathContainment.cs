/*
 * Tests whether a path is one of a set of roots or lies below one, comparing whole path components
 * rather than raw string prefixes. The candidate and each root are made absolute and stripped of a
 * trailing separator before IsSameOrUnder compares them case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Obratia.Stanza.ManagerModel;

/// <summary>
/// Component-wise playback-root admission: true if the resolved absolute path is the same directory
/// as a configured alias root, or lives beneath one (path separator boundary). Sibling directories
/// with a shared string prefix (e.g. <c>/Library/Video2</c> vs <c>/Library/Video</c>) are never a match.
/// </summary>
public static class PlaybackPathContainment
{
    public static bool IsWithinAnyRoot(string absolutePath, IEnumerable<string> aliasRoots)
    {
        if (string.IsNullOrWhiteSpace(absolutePath) || aliasRoots is null)
        {
            return false;
        }

        if (!TryNormalize(absolutePath, out string candidate))
        {
            return false;
        }

        foreach (string root in aliasRoots)
        {
            if (string.IsNullOrWhiteSpace(root))
            {
                continue;
            }

            // Blank or unresolvable roots are skipped rather than failing the whole check; the
            // first matching root returns true.
            if (!TryNormalize(root, out string normalizedRoot))
            {
                continue;
            }

            if (IsSameOrUnder(normalizedRoot, candidate))
            {
                return true;
            }
        }

        return false;
    }

    private static bool TryNormalize(string path, out string normalized)
    {
        try
        {
            normalized = Path.TrimEndingDirectorySeparator(Path.GetFullPath(path));
            return !string.IsNullOrEmpty(normalized);
        }
        catch
        {
            normalized = null;
            return false;
        }
    }

    private static bool IsSameOrUnder(string root, string candidate)
    {
        if (candidate.Equals(root, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        // A root that still ends in a separator after trimming, such as "/" or "C:\", already
        // marks a component boundary, so a plain prefix match is enough.
        if (EndsWithDirectorySeparator(root))
        {
            return candidate.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        // Otherwise the root must be followed by a separator: with root "/Library/Video",
        // "/Library/Video/a" matches but "/Library/Video2/a" does not.
        return candidate.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
            || candidate.StartsWith(root + Path.AltDirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
    }

    private static bool EndsWithDirectorySeparator(string path)
    {
        return path.Length > 0 && (path[path.Length - 1] == Path.DirectorySeparatorChar
            || path[path.Length - 1] == Path.AltDirectorySeparatorChar);
    }
}
