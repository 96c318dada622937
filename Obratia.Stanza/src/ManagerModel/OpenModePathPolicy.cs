/*
 * Decides whether an absolute path may be opened in open mode. The path is resolved with
 * Path.GetFullPath and admitted at once if it lies within a configured root, checked through
 * PlaybackPathContainment. Otherwise it is rejected, in order, for a blocked first segment below
 * the path root, any dot-prefixed segment, or a hidden or system attribute on the path or an
 * existing ancestor. Only the attribute check touches the file system; the others work on the text
 * alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Obratia.Stanza.ManagerModel;

public static class OpenModePathPolicy
{
    private const string MacOsVolumesDirectory = "/Volumes";

    /// <summary>
    /// These names are matched case-insensitively against only the first segment below the path
    /// root, so "C:\Program Files\App" and "/Library/Music" are blocked but "/Users/u/Library" is
    /// not.
    /// </summary>
    private static readonly string[] BlockedTopLevelSegments =
    {
        "Windows",
        "System32",
        "Program Files",
        "Program Files (x86)",
        "ProgramData",
        "System",
        "Applications",
        "Library"
    };

    /// <summary>
    /// Whether a path is allowed while running in standalone/open mode without an explicit library root.
    /// Configured roots always pass. Otherwise, paths beneath a blocked top-level system directory,
    /// paths with a dot-prefixed segment, and paths with a hidden or system component are rejected.
    /// </summary>
    public static bool IsAllowedInOpenMode(string absolutePath, IEnumerable<string> configuredRoots = null)
    {
        if (string.IsNullOrWhiteSpace(absolutePath))
        {
            return false;
        }

        string fullPath;
        try
        {
            // Resolves relative paths and "." and ".." segments before any check; input that makes
            // this throw is rejected rather than propagated.
            fullPath = Path.GetFullPath(absolutePath);
        }
        catch
        {
            return false;
        }

        // A configured root wins over every later rule, so a root placed under a blocked or hidden
        // directory still admits its contents.
        if (IsWithinConfiguredRoot(fullPath, configuredRoots))
        {
            return true;
        }

        if (IsBlockedSystemPath(fullPath))
        {
            return false;
        }

        if (HasDotSegment(fullPath))
        {
            return false;
        }

        if (HasHiddenOrSystemComponent(fullPath))
        {
            return false;
        }

        return true;
    }

    public static bool IsWithinConfiguredRoot(string absolutePath, IEnumerable<string> configuredRoots)
    {
        if (configuredRoots is null)
        {
            return false;
        }

        try
        {
            return PlaybackPathContainment.IsWithinAnyRoot(absolutePath, configuredRoots);
        }
        catch
        {
            return false;
        }
    }

    public static bool IsBlockedSystemPath(string absolutePath)
    {
        string first = FirstSegmentBeneathRoot(absolutePath);
        return first is not null && BlockedTopLevelSegments.Any(
            b => string.Equals(b, first, StringComparison.OrdinalIgnoreCase));
    }

    public static bool HasDotSegment(string absolutePath)
    {
        // Example: "/home/u/.cache/a" yields the segments home, u, .cache and a, and ".cache"
        // makes this true; the path root itself is never a segment.
        foreach (string segment in SegmentsBeneathRoot(absolutePath))
        {
            if (segment.StartsWith(".", StringComparison.Ordinal))
            {
                return true;
            }
        }

        return false;
    }

    public static bool HasHiddenOrSystemComponent(string absolutePath)
    {
        try
        {
            string pathRoot = Path.GetPathRoot(absolutePath);
            string probe = absolutePath;

            // Walks from the path itself up through each parent; components that do not exist are
            // skipped, so a not-yet-created file is judged by its existing ancestors.
            while (!string.IsNullOrEmpty(probe))
            {
                // Neither the path root nor /Volumes is inspected; reaching either ends the walk.
                if (IsVolumeContainerDirectory(probe, pathRoot))
                {
                    break;
                }

                if (File.Exists(probe) || Directory.Exists(probe))
                {
                    FileAttributes attributes = File.GetAttributes(probe);
                    if (attributes.HasFlag(FileAttributes.Hidden) || attributes.HasFlag(FileAttributes.System))
                    {
                        return true;
                    }
                }

                string parent = Path.GetDirectoryName(probe);
                if (string.IsNullOrEmpty(parent) || parent == probe)
                {
                    break;
                }

                probe = parent;
            }

            return false;
        }
        catch
        {
            // Any I/O or permission error while reading attributes counts as hidden, so the path
            // is rejected.
            return true;
        }
    }

    public static bool IsVolumeContainerDirectory(string path, string pathRoot)
    {
        if (string.IsNullOrEmpty(path))
        {
            return false;
        }

        if (!string.IsNullOrEmpty(pathRoot) && SamePath(path, pathRoot))
        {
            return true;
        }

        return SamePath(path, MacOsVolumesDirectory);
    }

    private static bool SamePath(string a, string b)
    {
        // A trailing separator is dropped from each side (a bare root such as "/" keeps its own)
        // and case is ignored, so "/volumes/" matches "/Volumes".
        return string.Equals(
            Path.TrimEndingDirectorySeparator(a),
            Path.TrimEndingDirectorySeparator(b),
            StringComparison.OrdinalIgnoreCase);
    }

    private static string FirstSegmentBeneathRoot(string absolutePath)
    {
        foreach (string s in SegmentsBeneathRoot(absolutePath))
        {
            return s;
        }

        return null;
    }

    private static string[] SegmentsBeneathRoot(string absolutePath)
    {
        if (string.IsNullOrWhiteSpace(absolutePath))
        {
            return Array.Empty<string>();
        }

        string pathRoot = Path.GetPathRoot(absolutePath) ?? string.Empty;
        // Strips the root, e.g. "C:\Data\x" with root "C:\" leaves "Data\x"; splitting on both
        // separator kinds and dropping empty entries tolerates doubled or mixed separators.
        string remainder = absolutePath.Length >= pathRoot.Length
            ? absolutePath.Substring(pathRoot.Length)
            : string.Empty;

        return remainder.Split(
            new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar },
            StringSplitOptions.RemoveEmptyEntries);
    }
}
