/*
 * Builds directory listings as FileInfoDto sequences, either from the local or network file system
 * or from S3-compatible buckets, and caches them in memory. GetDirectoryIndex looks up a cache key
 * made of the alias and the trimmed path, and lets only one indexing run per source at a time
 * through a per-source semaphore. It then picks a listing method by alias type and caches the
 * result with an expiration taken from the alias. Timers call GetDirectoryIndex with forceRefresh
 * for aliases that have BackgroundCaching, and they are rebuilt whenever the alias options change.
 * Dispose stops the timers, the options subscription, the semaphores and the cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

using Amazon.S3;
using Amazon.S3.Model;

using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Obratia.Glimpse.ExternalStorage;
using Obratia.Glimpse.Locations;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Glimpse.SignalR;

namespace Obratia.Glimpse;

public class DirectoryIndexerService : IDirectoryIndexerService, IDisposable
{
    /// <summary>
    /// Used when no alias is given or the alias is not found, so such listings are served from
    /// cache for only two seconds.
    /// </summary>
    private static readonly TimeSpan DefaultExpiration = TimeSpan.FromSeconds(2);

    private readonly ILogger<DirectoryIndexerService> _logger;

    private readonly LocationProvider _locationProvider;

    private readonly IOptionsMonitor<List<AliasWrapper>> _aliasWrapperMonitor;

    private readonly IOptionsMonitor<FileBrowserSettings> _fileBrowserMonitor;

    private readonly IDisposable _monitor;

    /// <summary>
    /// Keys look like "media|/data/logs"; when there is no alias the key starts with the bar, as in
    /// "|/data/logs".
    /// </summary>
    private MemoryCache _pathCache;

    /// <summary>
    /// Holds one single-slot semaphore per source, which is the alias name or, without an alias,
    /// the trimmed path. Access is guarded by locking the dictionary itself, and entries are only
    /// disposed in Dispose.
    /// </summary>
    private Dictionary<string, SemaphoreSlim> _busySources;

    private List<System.Timers.Timer> _timers;

    public DirectoryIndexerService(ILogger<DirectoryIndexerService> logger,
        LocationProvider locationProvider,
        IOptionsMonitor<List<AliasWrapper>> aliasWrapperMonitor,
        IOptionsMonitor<FileBrowserSettings> fileBrowserMonitor)
    {
        _logger = logger;
        _locationProvider = locationProvider;
        _aliasWrapperMonitor = aliasWrapperMonitor;
        _fileBrowserMonitor = fileBrowserMonitor;
        _busySources = [];
        _pathCache = new MemoryCache(new MemoryCacheOptions());
        _timers = [];

        // Indexing starts once for the current options before subscribing, so aliases configured
        // at startup are refreshed without waiting for a change.
        StartBackgroundIndexers(_aliasWrapperMonitor.CurrentValue);

        // Each change passes the new alias list to StartBackgroundIndexers, which replaces the
        // whole timer set.
        _monitor = _aliasWrapperMonitor.OnChange(StartBackgroundIndexers);
    }

    public void Dispose()
    {
        // Timers are stopped first so they schedule no new refreshes while the semaphores and
        // cache below are disposed.
        StopBackgroundIndexers();
        _monitor.Dispose();

        foreach (var busySource in _busySources.Values)
        {
            busySource.Dispose();
        }

        _pathCache.Dispose();
    }

    public void StartBackgroundIndexers(IEnumerable<AliasWrapper> aliasWrappers)
    {
        // Clearing the old timers first keeps repeated calls from stacking duplicate timers for
        // the same alias.
        StopBackgroundIndexers();

        foreach (var aliasWrapper in aliasWrappers)
        {
            var alias = AliasWrapper.Unwrap(aliasWrapper)!;
            if (!alias.BackgroundCaching)
            {
                continue;
            }

            // CacheExpiration is read as seconds and used as the refresh period; a value of 300
            // refreshes every five minutes. The cached entry itself lives one day, so this timer
            // is what keeps it current.
            var interval = TimeSpan.FromSeconds(alias.CacheExpiration);

            _logger.LogInformation("Background indexing {alias} {path} every {interval}", alias.BaseName, alias.Path, interval);

            // The task is discarded so the first listing fills the cache right away instead of
            // after one interval.
            _ = GetDirectoryIndex(alias.BaseName, alias.Path, true);

            var timer = new System.Timers.Timer(interval);
            // Elapsed runs on a thread-pool thread. The lambda captures this iteration's alias, so
            // each timer refreshes its own location.
            timer.Elapsed += (_, _) =>
            {
                _logger.LogDebug("Background index {alias} {path}", alias.BaseName, alias.Path);

                _ = GetDirectoryIndex(alias.BaseName, alias.Path, true);
            };
            timer.Start();
            _timers.Add(timer);
        }
    }

    public void StopBackgroundIndexers()
    {
        foreach (var timer in _timers)
        {
            timer.Stop();
            timer.Dispose();
        }
        _timers.Clear();
    }

    public async Task<IEnumerable<FileInfoDto>> GetDirectoryIndex(string? alias, string path, bool forceRefresh)
    {
        // "/data/logs/" becomes "/data/logs", so paths with and without a trailing slash share one
        // cache entry and one semaphore.
        var nakedPath = path.TrimEnd('\\', '/');
        var source = string.IsNullOrEmpty(alias) ? nakedPath : alias;
        var key = alias + "|" + nakedPath;

        // This fast path returns a cached listing without touching the semaphore.
        if (!forceRefresh && _pathCache.TryGetValue(key, out var value))
        {
            _logger.LogDebug("using cached entry for {alias} {path}", alias, path);
            return (IEnumerable<FileInfoDto>)value!;
        }

        SemaphoreSlim semaphore;
        lock (_busySources)
        {
            if (!_busySources.ContainsKey(source))
            {
                _busySources[source] = new SemaphoreSlim(1, 1);
            }
            semaphore = _busySources[source];
        }

        // This check only feeds the log. The count can change before WaitAsync, so it does not
        // decide anything.
        if (semaphore.CurrentCount == 0)
        {
            _logger.LogDebug("{source} busy on another indexing thread", source);
        }

        await semaphore.WaitAsync();

        // A second check after waiting lets callers that queued behind an indexing run reuse its
        // result instead of listing again. Forced refreshes always re-index.
        if (!forceRefresh && _pathCache.TryGetValue(key, out value))
        {
            _logger.LogDebug("using cached entry for {alias} {path}", alias, path);
            semaphore.Release();
            return (IEnumerable<FileInfoDto>)value!;
        }

        var expiration = DefaultExpiration;
        Alias? location = null;
        // A background-cached alias gets one day; another known alias gets its CacheExpiration, so
        // 30 gives 30 seconds. An unknown alias leaves location null, keeps the two-second default
        // and is listed as a plain file-system path.
        if (!string.IsNullOrEmpty(alias) && _locationProvider.TryGetAlias(alias, out location))
        {
            if (location?.BackgroundCaching == true)
                expiration = TimeSpan.FromDays(1);
            else
                expiration = TimeSpan.FromSeconds(location?.CacheExpiration ?? DefaultExpiration.TotalSeconds);
        }

        try
        {
            IEnumerable<FileInfoDto> fi;

            // File-system listings receive the untrimmed path, while S3 listings receive the
            // trimmed one, which GetCloudPrefix turns into a key prefix.
            fi = location switch
            {
                PhysicalAlias => await IndexPhysicalOrNetwork(location, path),
                NetworkAlias => await IndexPhysicalOrNetwork(location, path),
                S3BucketAlias => await IndexS3(location, nakedPath),
                GenericS3Alias => await IndexS3(location, nakedPath),
                null => await IndexPhysicalOrNetwork(location, path),
                _ => throw new NotSupportedException($"unsupported alias type {location.Type}"),
            };

            // Only a successful listing is cached. If indexing throws, the exception propagates,
            // nothing is stored, and the finally block still frees the semaphore.
            _pathCache.Set(key, fi, expiration);
            return fi;
        }
        finally
        {
            semaphore.Release();
        }
    }

    private async Task<IEnumerable<FileInfoDto>> IndexPhysicalOrNetwork(Alias? location, string path)
    {
        IEnumerable<FileInfoDto>? dtos = null;
        var start = Stopwatch.GetTimestamp();
        // Task.Run moves the blocking directory read off the calling thread.
        await Task.Run(() =>
        {
            var directory = new DirectoryInfo(path);
            var fileSystemInfos = directory.GetFileSystemInfos();

            // Select is lazy, so the projection runs when the caller enumerates the result, not
            // inside Task.Run. Directories get a null length. With BasePath "D:\share" and
            // BaseName "share", the file "D:\share\a.txt" is reported as "share\a.txt".
            dtos = fileSystemInfos.Select(item =>
                new FileInfoDto(item is FileInfo ? ((FileInfo)item).Length : null,
                string.IsNullOrEmpty(location?.BasePath) ? item.FullName : item.FullName.Replace(location.BasePath,
                location.BaseName),
                item.Name,
                item.LastWriteTimeUtc));
        });

        _logger.LogDebug("IndexPhysicalOrNetwork {alias} {path} took {elapsed}", location?.BaseName, path, Stopwatch.GetElapsedTime(start, Stopwatch.GetTimestamp()));

        return dtos!;
    }

    private async Task<IEnumerable<FileInfoDto>> IndexS3(Alias? location, string path)
    {
        // A trimmed path of "/docs" gives the prefix "docs/".
        var s3Prefix = GetCloudPrefix(path);
        var dtos = new List<FileInfoDto>();
        var start = Stopwatch.GetTimestamp();
        // When LimitObjectStorageResults is true, only the first page of the listing is fetched.
        await foreach (var batch in GetS3(location!, s3Prefix, _fileBrowserMonitor.CurrentValue.LimitObjectStorageResults))
        {
            foreach (var s3Object in batch.S3Objects ?? [])
            {
                // For the key "docs/a.txt" the name is "a.txt". With no BasePath and BaseName
                // "bucket", the full name becomes "bucket/docs/a.txt".
                var name = Path.GetFileName(s3Object.Key);
                var fullName = "/" + s3Object.Key;
                fullName = string.IsNullOrEmpty(location!.BasePath)
                    ? location.BaseName + fullName
                    : fullName.Replace(location.BasePath, location.BaseName);

                // filter out "through" folders
                // those are instances where the last key is "folder/"
                // and have a zero length
                // we can exclude those anyway since we don't navigate to objects
                // inside those folders
                if (!string.IsNullOrWhiteSpace(name) || s3Object.Size != 0)
                    dtos.Add(new FileInfoDto(s3Object.Size, fullName, name, s3Object.LastModified is { } lastModified ? lastModified : DateTimeOffset.MinValue));
            }

            // Common prefixes are the subfolders under the delimiter. "docs/sub/" is trimmed to
            // "docs/sub", giving the name "sub". A null size is how folders are told apart from
            // objects.
            foreach (var commonPrefix in batch.CommonPrefixes ?? [])
            {
                var nPath = commonPrefix.TrimEnd('/');
                var name = Path.GetFileName(nPath);
                if (string.IsNullOrWhiteSpace(name))
                    continue;

                var fullName = "/" + s3Prefix + name;
                fullName = string.IsNullOrEmpty(location!.BasePath)
                    ? location!.BaseName + fullName
                    : fullName.Replace(location.BasePath ?? "/", location.BaseName);
                dtos.Add(
                    new FileInfoDto(null,
                        fullName,
                        name,
                        DateTimeOffset.MinValue));
            }
        }

        _logger.LogDebug("IndexS3 {alias} {path} took {elapsed}", location!.BaseName, path, Stopwatch.GetElapsedTime(start, Stopwatch.GetTimestamp()));

        return dtos;
    }

    /// <summary>
    /// Turns a path such as "/etc/eng" into the "etc/eng/" prefix used to list a folder in cloud storage,
    /// by dropping the leading character and appending a slash.
    /// </summary>
    private static string? GetCloudPrefix(string path)
    {
        // A path of "/" is trimmed to an empty string by GetDirectoryIndex, so it yields a null
        // prefix and the listing starts at the bucket root.
        if (!string.IsNullOrEmpty(path))
        {
            return path[1..] + "/";
        }

        return null;
    }

    private static async IAsyncEnumerable<ListObjectsV2Response> GetS3(Alias aliasDefinition, string? prefix, bool limitResults)
    {
        // Alias types other than these two yield an empty sequence.
        switch (aliasDefinition)
        {
            case S3BucketAlias s3BucketAlias:
                await foreach (var response in GetAmazonS3(s3BucketAlias, prefix, limitResults))
                {
                    yield return response;
                }

                break;

            case GenericS3Alias genericS3Alias:
                await foreach (var response in GetGenericS3(genericS3Alias, prefix, limitResults))
                {
                    yield return response;
                }
                break;
        }
    }

    public static async IAsyncEnumerable<ListObjectsV2Response> GetAmazonS3(S3BucketAlias aliasDefinition, string? prefix, bool limitResults)
    {
        // The client is disposed when the caller finishes or stops the enumeration.
        using var s3Client = S3Loader.CreateS3Client(aliasDefinition.AccessKey!, aliasDefinition.SecretAccessKey!, aliasDefinition.Region);

        var request = new ListObjectsV2Request
        {
            BucketName = aliasDefinition.Bucket,
            Delimiter = aliasDefinition.Delimiter,
            Prefix = prefix
        };

        ListObjectsV2Response response;
        // Each page is yielded before the next request, so the caller can process results while
        // paging continues.
        do
        {
            response = await s3Client.ListObjectsV2Async(request).ConfigureAwait(false);
            yield return response;

            // If response is truncated, set the marker to get the next set of keys.
            request.ContinuationToken = response.NextContinuationToken;
        }
        while (response.IsTruncated == true && !limitResults);
    }

    public static async IAsyncEnumerable<ListObjectsV2Response> GetGenericS3(GenericS3Alias aliasDefinition, string? prefix, bool limitResults)
    {
        // This works the same as GetAmazonS3, but the client is built for the alias's service URL
        // instead of a region, so the calls go to an S3-compatible endpoint.
        using var s3Client = GenericS3Loader.CreateS3Client(aliasDefinition.AccessKey, aliasDefinition.SecretAccessKey, aliasDefinition.ServiceUrl!);

        var request = new ListObjectsV2Request
        {
            BucketName = aliasDefinition.Bucket,
            Delimiter = aliasDefinition.Delimiter,
            Prefix = prefix
        };

        ListObjectsV2Response response;
        // Paging follows the same continuation-token loop, and it likewise stops after the first
        // page when limitResults is set.
        do
        {
            response = await s3Client.ListObjectsV2Async(request).ConfigureAwait(false);
            yield return response;

            // If response is truncated, set the marker to get the next set of keys.
            request.ContinuationToken = response.NextContinuationToken;
        }
        while (response.IsTruncated == true && !limitResults);
    }
}
