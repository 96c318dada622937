/*
 * Defines path records derived from GlimPath, each passing a path and its original text to the
 * base. CompositePath splits a pipe-separated string into trimmed, non-empty parts.
 * PreloadablePath derives sibling paths by replacing everything after the last slash.
 */
using System;
using System.Collections.Generic;
using static System.String;

namespace Obratia.Glimpse.Core;

public record LocalPath : GlimPath
{
    public LocalPath(string path, string originalPath) : base(path, originalPath)
    {
    }
}

public record NetworkPath : GlimPath
{
    public NetworkPath(string path, string originalPath) : base(path, originalPath)
    {
    }
}

public record CompositePath : GlimPath
{
    private readonly string[] _paths;

    public CompositePath(string pathsCombined) : base(pathsCombined, pathsCombined)
    {
        // Example: " a | | b " yields ["a", "b"], while the combined string stays as both path and
        // original.
        _paths = pathsCombined.Split(
            '|',
            StringSplitOptions.RemoveEmptyEntries |
            StringSplitOptions.TrimEntries);
    }

    public IEnumerable<string> Paths => _paths;
}

public abstract record PreloadablePath : GlimPath
{
    public PreloadablePath(string path, string originalPath) : base(path, originalPath)
    {
    }

    private string GetRelativePath(string name)
    {
        // With no slash, lastSlash is -1, so the name replaces the whole path.
        var lastSlash = Path.LastIndexOf('/');
        return Path.Substring(0, lastSlash + 1) + name;
    }

    public PreloadablePath WithRelativePath(string name) => this with { Path = GetRelativePath(name) };

    public PreloadablePath WithAbsolutePath(string path) => this with { Path = path };
}

public record HttpPath : PreloadablePath
{
    public HttpPath(string path, string originalPath) : base(path, originalPath)
    {
    }
}
