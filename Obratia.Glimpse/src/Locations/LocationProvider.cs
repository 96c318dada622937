/*
 * Lists browsable locations and drives, and turns user-facing paths into concrete path objects.
 * Alias definitions are fetched from the injected getter on every read of LocationAliases, which
 * cleans their paths and names and makes the names unique. SubstituteAlias checks a path's form
 * and swaps an alias prefix for its base path. ResolvePath then uses the alias found to pick the
 * GlimPath subclass, and sends '|'-joined paths to CompositePath.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using Obratia.Glimpse.Locations.Aliases;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Obratia.Glimpse.Core;

namespace Obratia.Glimpse.Locations;

public class LocationProvider : ILocationProvider, IPhysicalPathResolver
{
	/// <summary>
	/// Invoked again on each enumeration of LocationAliases, so each read uses whatever list the
	/// getter returns at that moment.
	/// </summary>
	private readonly Func<List<Alias>> _aliasesGetter;

    public LocationProvider(Func<List<Alias>> aliasesGetter)
	{
        _aliasesGetter = aliasesGetter;
    }

    /// <summary>
    /// On Windows a path counts as local when it starts with an uppercase drive letter, a colon and
    /// a backslash, as in "D:\clips". The match is case-sensitive, so "d:\clips" fails. On other
    /// platforms any path starting with "/" counts.
    /// </summary>
    private readonly Regex _localDrivePattern = RuntimeInformation.IsOSPlatform(OSPlatform.Windows)
            ? new Regex("^[A-Z]:\\\\")
            : new Regex("^/");

    /// <summary>
    /// Take(2) stops after two aliases. With zero or one alias this is false, and SubstituteAlias
    /// and TryGetAlias then skip alias handling entirely.
    /// </summary>
    public bool LocationAliasesExist => LocationAliases.Take(2).Count() > 1;

    public IEnumerable<Location> Locations
    {
        get
        {
            // Hidden aliases are left out. Each location's path is "::" plus the alias name, which
            // is the prefix SubstituteAlias and TryGetAlias require.
            return from alias in LocationAliases
                   where !alias.Hidden
                   select new Location(alias.Name,
                                      alias.Type switch
                                      {
                                          AliasType.Physical => LocationType.HardDisk,
                                          AliasType.Network => LocationType.Network,
                                          AliasType.S3Bucket => LocationType.Cloud,
                                          AliasType.GoogleCloudBucket => LocationType.Cloud,
                                          AliasType.AzureContainer => LocationType.Cloud,
                                          AliasType.WebDav => LocationType.Cloud,
                                          AliasType.GenericS3 => LocationType.Cloud,
                                          _ => LocationType.Folder,
                                      },
                                      "::" + alias.Name);
        }
    }

    public IEnumerable<Location> Drives
    {
        get
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                return new List<Location> { new Location("/", LocationType.HardDisk, "/") };
            else
                return DriveInfo.GetDrives()
                    .Where(d => d.IsReady)
                    .Select(Location.FromDriveInfo);
        }
    }

    public string SubstituteAlias(string path, out Alias? aliasDefinition)
    {
        aliasDefinition = null;

        if (!LocationAliasesExist)
            return path;

        // A path without the alias prefix is accepted only as an http URL, a local drive path, or
        // a UNC path starting with two backslashes.
        if (!path.StartsWith("::"))
        {
            if (path.StartsWith("http"))
                return path;
            if (_localDrivePattern.IsMatch(path))
                return path;
            if (path.StartsWith("\\\\"))
                return path;

            throw new InvalidPathException();
        }

        if (!TryGetAlias(path, out aliasDefinition))
            throw new AliasNotFoundException();

        aliasDefinition.Authenticate();

        path = path.Replace(aliasDefinition.BaseName, aliasDefinition.BasePath);

        // Path.Join adds no extra separator when the second part already is one, so on Windows a
        // drive-relative result such as "E:" becomes "E:\".
        if (aliasDefinition.Type == AliasType.Physical && !Path.IsPathFullyQualified(path))
            path = Path.Join(path, Path.DirectorySeparatorChar.ToString());

        return path;
    }

    public bool TryGetAlias(
        string path, 
        out Alias? alias)
    {
        alias = null;

        if (!LocationAliasesExist)
            return false;

        if (!path.StartsWith("::"))
            return false;

        var aliasName = Alias.GetAliasName(path);
        alias = LocationAliases.FirstOrDefault(a => a.Name == aliasName);

        return alias != null;
    }

    private IEnumerable<Alias> LocationAliases
    {
        get
        {
            // Names are normalized before deduplication, so "A/B" and "AB" collide. A repeated
            // name gets the next free numeric suffix: three aliases named "Media" become "Media",
            // "Media (1)" and "Media (2)".
            var allNames = new HashSet<string>();
            foreach (var x in _aliasesGetter()
                .Select(NormalizePath)
                .Select(NormalizeName))
            {
                var name = x.Name;
                int i = 0;
                while (!allNames.Add(name))
                {
                    i++;
                    name = $"{x.Name} ({i})";
                }

                x.Name = name;
                yield return x;
            }
        }
    }


    /// <summary>
    /// Only Physical aliases are changed: "/data" becomes "/data/", and a path already ending in a
    /// separator stays as it is.
    /// </summary>
    private static Alias NormalizePath(Alias alias)
    {
        if (alias.Type == AliasType.Physical && !Path.EndsInDirectorySeparator(alias.Path))
            alias.Path = Path.Join(alias.Path, Path.DirectorySeparatorChar.ToString());
        return alias;
    }

    private static Alias NormalizeName(Alias alias)
    {
        var normalizedName = alias.Name
            .Replace(Path.DirectorySeparatorChar.ToString(), "")
            .Replace(Path.AltDirectorySeparatorChar.ToString(), "");
        if (normalizedName != alias.Name)
        {
            alias.Name = normalizedName;
        }
        return alias;
    }

    public GlimPath ResolvePath(string path)
    {
        // Only trimmed, non-empty parts are counted. "a.mov | b.wav" gives two parts and a
        // CompositePath built from the raw string. "a.mov|" gives one part and continues as a
        // single path, pipe included.
        var parts = path
            .Split('|', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length > 1)
        {
            return new CompositePath(path);
        }

        // handle all substitutions
        var normalizedPath = this.SubstituteAlias(path, out var foundAlias);

        // The typed alias arms come first, and any other alias subclass reaches the not null arm
        // and throws. Only when no alias was found does the path's own prefix choose HTTP, UNC
        // network or local.
        return foundAlias switch
        {
            S3BucketAlias s3 => new S3Path(normalizedPath, path, s3.Bucket, s3.AccessKey, s3.SecretAccessKey, s3.Region),
            GenericS3Alias gs3 => new GenericS3Path(normalizedPath, path, gs3.Bucket, gs3.AccessKey, gs3.SecretAccessKey, gs3.ServiceUrl),
            GoogleCloudBucketAlias gcs => new GoogleCloudPath(normalizedPath, path, gcs.Bucket, gcs.ConnectionString),
            AzureContainerAlias at => new AzurePath(normalizedPath, path, at.Container, at.ConnectionString),
            WebDAVAlias wd => new HttpPath(normalizedPath, path),
            NetworkAlias => new NetworkPath(normalizedPath, path),
            PhysicalAlias => new LocalPath(normalizedPath, path),
            not null => throw new ArgumentOutOfRangeException("alias"),
            _ when path.StartsWith("http") => new HttpPath(normalizedPath, path),
            _ when path.StartsWith("\\\\") => new NetworkPath(normalizedPath, path),
            _ => new LocalPath(normalizedPath, path)
        };
    }
}
