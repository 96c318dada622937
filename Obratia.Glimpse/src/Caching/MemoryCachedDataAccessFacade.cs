/*
 * Serves byte ranges of remote files (HTTP, S3, generic S3, Azure, Google Cloud) by splitting each
 * file into fixed-size chunks held in a size-limited in-memory cache, with a disk cache behind it
 * that is SQLite-backed when enabled and a no-op otherwise. A chunk request creates the memory
 * entry at once and fills it in the background: first from disk, and otherwise by posting a
 * download job to a dataflow block. That block bounds parallel downloads, retries failures with
 * growing delays and writes finished chunks to disk. Chunk buffers come from one shared array
 * pool, and each buffer's ownership moves along the pipeline by nulling the giver's reference.
 * Cache keys are also listed per opened file so UnloadFile can evict all of a file's chunks.
 */
using System.Buffers;
using System.Threading.Tasks.Dataflow;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obratia.Glimpse.Caching.Sqlite;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.ExternalStorage;

namespace Obratia.Glimpse.Caching;

public sealed class MemoryCachedDataAccessFacade : IDataAccessFacade
{
    /// <summary>
    /// Delays between download attempts in the static LoadChunk: the first try plus one retry per
    /// entry gives seven attempts, waiting 250 ms, then doubling up to 8 s.
    /// </summary>
    private static readonly TimeSpan[] RetryDelays =
    [
        TimeSpan.FromMilliseconds(250),
        TimeSpan.FromMilliseconds(500),
        TimeSpan.FromMilliseconds(1000),
        TimeSpan.FromMilliseconds(2000),
        TimeSpan.FromMilliseconds(4000),
        TimeSpan.FromMilliseconds(8000)
    ];

    private readonly ILogger<MemoryCachedDataAccessFacade> _logger;
    private readonly CacheSettings _cacheSettings;

    private readonly HttpLoader _httpLoader;
    private readonly S3Loader _s3Loader;
    private readonly AzureLoader _azureLoader;
    private readonly GoogleCloudLoader _googleCloudLoader;
    private readonly GenericS3Loader _genericS3Loader;

    /// <summary>
    /// Each entry is charged _chunkSize against SizeLimit, so the limit caps how many chunks stay
    /// resident.
    /// </summary>
    private readonly MemoryCache _cache;
    private readonly SmallChunksCache _smallChunksCache;

    private readonly ArrayPool<byte> _arrayPool;
    private readonly int _chunkSize;

    /// <summary>
    /// Maps an opened file's OriginalPath to the memory-cache keys of its chunks. Entries are added
    /// on request paths and removed from eviction callbacks, so every access locks this dictionary.
    /// </summary>
    private readonly Dictionary<string, LinkedList<object>> _pathCaches = new();
    private readonly IDiskCache _diskCache;
    /// <summary>
    /// Runs the download jobs posted by EnqueueLoadChunk.
    /// </summary>
    private readonly ActionBlock<LoadChunkParams> _chunksLoader;

    public MemoryCachedDataAccessFacade(
        ILogger<MemoryCachedDataAccessFacade> logger,
        ILogger<SqliteCache> sqliteCacheLogger,
        SmallChunksCache smallChunksCache,
        IOptions<CacheSettings> cacheSettings,
        HttpLoader httpLoader,
        S3Loader s3Loader,
        AzureLoader azureLoader,
        GoogleCloudLoader googleCloudLoader,
        GenericS3Loader genericS3Loader
    )
    {
        _logger = logger;
        _cacheSettings = cacheSettings.Value;
        _chunkSize = _cacheSettings.ChunkSize;
        _httpLoader = httpLoader;
        _s3Loader = s3Loader;
        _azureLoader = azureLoader;
        _googleCloudLoader = googleCloudLoader;
        _genericS3Loader = genericS3Loader;

        // Arrays are at most one chunk long, and a bucket may keep as many arrays as the cache can
        // hold chunks; e.g. a 1 GiB SizeLimit with 4 MiB chunks allows 256.
        _arrayPool = ArrayPool<byte>.Create(_chunkSize, (int)(_cacheSettings.Memory.SizeLimit / _chunkSize));
        _cache = new MemoryCache(
            new MemoryCacheOptions
            {
                ExpirationScanFrequency = _cacheSettings.Memory.ExpirationScanFrequency,
                SizeLimit = _cacheSettings.Memory.SizeLimit,
                CompactionPercentage = _cacheSettings.Memory.CompactionPercentage,
            }
        );
        _smallChunksCache = smallChunksCache;

        // SQLite is used only when Disk settings exist, are enabled and have a positive SizeLimit;
        // otherwise NullDiskCache stands in.
        _diskCache = _cacheSettings?.Disk is not null and { Enabled: true, SizeLimit: > 0 }
            ? new SqliteCache(sqliteCacheLogger, _cacheSettings)
            : new NullDiskCache();

        // The explicit Func type selects the static LoadChunk(LoadChunkParams) overload rather
        // than the instance one. With EnsureOrdered off, jobs may finish in any order, and up to
        // MaxConcurrentDownloads run at once.
        Func<LoadChunkParams, Task> @do = LoadChunk;
        _chunksLoader = new ActionBlock<LoadChunkParams>(
            @do,
            new ExecutionDataflowBlockOptions
            {
                MaxDegreeOfParallelism = _cacheSettings.MaxConcurrentDownloads,
                EnsureOrdered = false
            }
        );
    }


    /// <summary>
    /// The key of a file in the chunk caches: its path with its alias (Path is only its key inside the bucket), then
    /// Path, which tells apart the files the engine opens beside it (they keep the opened file's OriginalPath).
    /// </summary>
    internal static string CacheKey(PreloadablePath path) => path.OriginalPath + "|" + path.Path;

    public ContainerStreamContextModel GetContextStream(PreloadablePath path)
    {
        // The length comes from the loader that matches the path's runtime type; any other path
        // type throws.
        var length = path switch
        {
            HttpPath http => _httpLoader.GetLength(http),
            S3Path s3 => _s3Loader.GetLength(s3),
            GenericS3Path s3g => _genericS3Loader.GetLength(s3g),
            AzurePath azure => _azureLoader.GetLength(azure),
            GoogleCloudPath gc => _googleCloudLoader.GetLength(gc),
            _ => throw new ArgumentOutOfRangeException(nameof(path))
        };

        return new(this, path, length);
    }

    public bool Exists(PreloadablePath path)
    {
        return path switch
        {
            HttpPath http => _httpLoader.Exists(http),
            S3Path s3 => _s3Loader.Exists(s3),
            GenericS3Path s3g => _genericS3Loader.Exists(s3g),
            AzurePath azure => _azureLoader.Exists(azure),
            GoogleCloudPath gc => _googleCloudLoader.Exists(gc),
            _ => throw new ArgumentOutOfRangeException(nameof(path))
        };
    }


    public ChunkSlice RequestData(PreloadablePath path, long position, long length)
    {
        // Splits the position into a chunk index and an offset. With a chunk size of 1,048,576 and
        // position 2,500,000, this gives chunk 2 and offset 402,848, and the length is capped to
        // 645,728, so one slice never crosses a chunk boundary and callers must ask again for the
        // rest.
        var chunk = position / _chunkSize;
        var positionInChunk = (int)(position - chunk * _chunkSize);
        length = Math.Min(length, _chunkSize - positionInChunk);
        // The returned chunk may still be loading in the background.
        var cachedChunk = LoadChunk(path, (int)chunk, CancellationToken.None);

        return cachedChunk.GetSlice(positionInChunk, (int)length);
    }

    /// <summary>
    /// Never starts a remote chunk download: it looks in memory, then on disk, and otherwise hands
    /// the unclamped length to the small-chunks cache.
    /// </summary>
    public ChunkSlice RequestUncachedData(PreloadablePath path, long position, long length)
    {
        var chunk = position / _chunkSize;
        var positionInChunk = (int)(position - chunk * _chunkSize);
        var key = (CacheKey(path), chunk);
        var sliceLength = Math.Min(length, _chunkSize - positionInChunk);

        if (_cache.TryGetValue(key, out CachedChunk cachedChunk))
        {
            return cachedChunk.GetSlice(positionInChunk, (int)sliceLength);
        }

        // A successful disk load has just created the memory entry, so the second lookup reads the
        // entry it made.
        if (TryLoadChunkFromDiskCache(path, chunk) && _cache.TryGetValue(key, out cachedChunk))
        {
            return cachedChunk.GetSlice(positionInChunk, (int)sliceLength);
        }

        return _smallChunksCache.RequestData(path, position, length);
    }

    public void Preload(PreloadablePath path, IEnumerable<SampleRange> ranges, CancellationToken cancellationToken)
    {
        // Duplicate ranges are dropped and the rest sorted by start before merging, so each merged
        // range is preloaded once.
        var continuousRanges = ranges
            .Distinct()
            .OrderBy(range => range.Start)
            .ToContinuousSampleRanges();

        foreach (var continuousRange in continuousRanges)
        {
            Preload(path, continuousRange, cancellationToken);
        }
    }

    public void Preload(PreloadablePath path, SampleRange range, CancellationToken cancellationToken)
    {
        _logger.LogTrace("Preload path: {path} range: {start} - {end}", path.Path, range.Start, range.End);
        // The chunk holding range.Start is always loaded. Later chunks are loaded only while they
        // end at or before range.End; with chunk size 100 and range 150–420, chunks 1, 2 and 3 are
        // loaded, and the loop stops at chunk 4, which would end at 500.
        var chunk = range.Start / _chunkSize;
        LoadChunk(path, chunk, cancellationToken);
        chunk++;
        while ((chunk + 1) * _chunkSize <= range.End)
        {
            LoadChunk(path, chunk, cancellationToken);
            chunk++;
        }
    }

    /// <summary>
    /// Returns the existing entry when there is one. Otherwise it creates the entry and starts Load
    /// without awaiting it, so callers get a chunk that may not be filled yet.
    /// </summary>
    private CachedChunk LoadChunk(PreloadablePath path, long chunk, CancellationToken cancellationToken)
    {
        var key = (CacheKey(path), chunk);
        if (_cache.TryGetValue(key, out object value))
        {
            return (CachedChunk)value;
        }

        var cachedChunk = CreateCachedChunk(key, path, chunk, _chunkSize);

        var position = chunk * _chunkSize;
        _logger.LogTrace(
            "Loading to memory cache: {Path}, chunk: {Chunk}, bytes {chunkStart:N0} - {chunkEnd:N0}",
            path.Path, chunk, position, position + _chunkSize
        );
        _ = Load(cachedChunk, path, position, _chunkSize, cancellationToken);

        return cachedChunk;
    }

    private CachedChunk CreateCachedChunk(object key, PreloadablePath preloadablePath, long chunk, int length)
    {
        return _cache.GetOrCreate<CachedChunk>(
            key,
            cacheEntry =>
            {
                // The eviction callback disposes the chunk and drops its key from _pathCaches. The
                // facade is passed in as state and used to reach the logger.
                cacheEntry.RegisterPostEvictionCallback(
                    (object evictedKey, object value, EvictionReason reason, object state) =>
                    {
                        ((CachedChunk)value).Dispose();
                        // Every key built in this class is a (string, long) tuple, which this cast
                        // relies on.
                        var (path, evictedChunk) = ((string path, long chunk))evictedKey;
                        var that = (MemoryCachedDataAccessFacade)state;
                        that._logger.LogTrace("Removed chunk {Chunk} of {Path} from cache", evictedChunk, path);
                        that.RemoveCacheEntry(evictedKey, preloadablePath.OriginalPath);
                    },
                    this
                );
                // Each chunk counts a full _chunkSize toward SizeLimit even when the file's last
                // chunk is shorter.
                cacheEntry.Size = _chunkSize;
                AddCacheEntry(key, preloadablePath.OriginalPath);
                return new(_logger, preloadablePath, chunk, _arrayPool, length, key);
            }
        )!;
    }


    /// <summary>
    /// Drops a file's list once it is empty, so _pathCaches holds no empty entries.
    /// </summary>
    private void RemoveCacheEntry(object key, string path)
    {
        lock (_pathCaches)
        {
            if (_pathCaches.TryGetValue(path, out LinkedList<object> cachePaths))
            {
                cachePaths.Remove(key);
                if (cachePaths.Count == 0) _pathCaches.Remove(path);
            }
        }
    }

    // Keys are listed under the path UnloadFile is given, the opened file's OriginalPath.
    private void AddCacheEntry(object key, string path)
    {
        lock (_pathCaches)
        {
            if (_pathCaches.TryGetValue(path, out LinkedList<object> cachePaths))
                cachePaths.AddLast(key);
            else
                _pathCaches.Add(path, new LinkedList<object>([key]));
        }
    }

    /// <summary>
    /// The buffer is released in finally unless EnqueueLoadChunk has taken it and nulled the local.
    /// If RentBuffer reports nothing rented, nothing is loaded.
    /// </summary>
    private async Task Load(
        CachedChunk cachedChunk,
        PreloadablePath path,
        long position,
        long length,
        CancellationToken cancellationToken
    )
    {
        /* Try to load from disk cache.
         * If load from disk failed, issue loading chunk from remote.
         * */
        var rented = cachedChunk.RentBuffer();
        try
        {
            if (!rented.Rented) return;

            var loadedFromDiskCache = await _diskCache.TryLoadChunk(CacheKey(path), position, rented.Buffer);
            if (loadedFromDiskCache)
            {
                // A disk hit marks the whole requested length as filled.
                rented.Advance((int)length);
            }
            else
            {
                EnqueueLoadChunk(ref rented, path, position, length, cachedChunk.Key);
            }
        }
        finally
        {
            rented?.Dispose();
        }
    }

    private void EnqueueLoadChunk(
        ref CachedChunk.RentedChunkBuffer rentedChunkBuffer,
        PreloadablePath path,
        long position,
        long length,
        object cacheKey
    )
    {
        /* Load chunk from remote and write it to disk cache asynchronously */
        var rented = rentedChunkBuffer;
        // Nulling the caller's reference keeps Load's finally from disposing a buffer the download
        // job still uses.
        rentedChunkBuffer = null; // ownership is transferred
        _chunksLoader.Post(new(rented, path, position, length, cacheKey, this));
    }

    /// <summary>
    /// Carries the facade itself because the block's delegate is static.
    /// </summary>
    private record LoadChunkParams(
        CachedChunk.RentedChunkBuffer RentedChunkBuffer,
        PreloadablePath Path,
        long Position,
        long Length,
        object CacheKey,
        MemoryCachedDataAccessFacade AccessFacade
    );

    private static async Task LoadChunk(LoadChunkParams loadChunkParams)
    {
        var (rentedChunkBuffer, path, position, length, cacheKey, accessFacade) = loadChunkParams;
        // Each attempt checks the disk cache again before downloading. After a successful
        // download, the buffer goes to WriteChunkToDiscCache, which nulls the local; that is why
        // the catch uses null-conditional calls.
        for (var retryCount = 0; retryCount <= RetryDelays.Length; retryCount++)
        {
            try
            {
                var loadedFromDiskCache = await accessFacade._diskCache.TryLoadChunk(
                    CacheKey(path), position, rentedChunkBuffer.Buffer
                );

                if (loadedFromDiskCache)
                {
                    rentedChunkBuffer.Advance((int)length);
                    break;
                }

                await accessFacade.LoadCache(path, position, length, rentedChunkBuffer);
                accessFacade.WriteChunkToDiscCache(CacheKey(path), position, length, ref rentedChunkBuffer);
                break;
            }
            catch (Exception e)
            {
                // Reset clears any partly written data before the next attempt.
                rentedChunkBuffer?.Reset();
                accessFacade._logger.LogError(
                    e, "An error occured while loading '{Path}', position: {Position}, length: {Length}",
                    path.Path, position, length
                );

                // After the last attempt, the buffer is released and the entry removed, which also
                // runs its eviction callback; a later request then starts a fresh load.
                if (retryCount == RetryDelays.Length)
                {
                    rentedChunkBuffer?.Dispose();
                    accessFacade._cache.Remove(cacheKey);
                    break;
                }

                await Task.Delay(RetryDelays[retryCount]);
            }
        }
    }

    /// <summary>
    /// Takes ownership of the buffer and disposes it only in the continuation, after the write
    /// finishes, so the bytes stay valid while being written. Write faults are logged, not thrown,
    /// and the caller discards the returned task.
    /// </summary>
    private Task WriteChunkToDiscCache(
        string path, long position, long length, ref CachedChunk.RentedChunkBuffer buffer
    )
    {
        var rented = buffer;
        buffer = null; // ownership is transferred
        var writeTask = _diskCache.WriteChunk(path, position, rented.Buffer);
        var _ = writeTask.ContinueWith(
            (write, a) =>
            {
                ((CachedChunk.RentedChunkBuffer)a)!.Dispose();
                if (write.IsFaulted)
                {
                    _logger.LogError(
                        write.Exception?.InnerException,
                        "An error occured while writing chunk to disk, file '{Path}', position: {Position}, length: {Length}",
                        path, position, length
                    );
                }
            },
            rented
        );
        return writeTask;
    }

    private Task LoadCache(PreloadablePath path, long position, long length, CachedChunk.RentedChunkBuffer rentedBuffer)
    {
        // Each loader also receives MaxConcurrentDownloads.
        return path switch
        {
            HttpPath http => _httpLoader.LoadToCache(
                rentedBuffer, http, position, length, _cacheSettings.MaxConcurrentDownloads
            ),
            S3Path s3 => _s3Loader.LoadToCache(
                rentedBuffer, s3, position, length, _cacheSettings.MaxConcurrentDownloads
            ),
            GenericS3Path s3g => _genericS3Loader.LoadToCache(
                rentedBuffer, s3g, position, length, _cacheSettings.MaxConcurrentDownloads
            ),
            AzurePath azure => _azureLoader.LoadToCache(
                rentedBuffer, azure, position, length, _cacheSettings.MaxConcurrentDownloads
            ),
            GoogleCloudPath gc => _googleCloudLoader.LoadToCache(
                rentedBuffer, gc, position, length, _cacheSettings.MaxConcurrentDownloads
            ),
            _ => throw new ArgumentOutOfRangeException(nameof(path), path, $"Unhandled path type: '{path?.GetType().Name}'.")
        };
    }

    private bool TryLoadChunkFromDiskCache(PreloadablePath path, long chunk)
    {
        var position = chunk * _chunkSize;
        // Blocks on the disk cache's tasks. The ContainsChunk check comes first, so a memory entry
        // is created only when the disk holds the chunk.
        var loaded = _diskCache.ContainsChunk(CacheKey(path), position).Result;
        if (!loaded)
        {
            return false;
        }

        var key = (CacheKey(path), chunk);
        var cachedChunk = CreateCachedChunk(key, path, chunk, _chunkSize);

        _logger.LogTrace(
            "Loading to memory cache: {Path}, chunk: {Chunk}",
            path.Path, chunk
        );
        var rentedChunkBuffer = cachedChunk.RentBuffer();
        try
        {
            if (!rentedChunkBuffer.Rented || !_diskCache.TryLoadChunk(CacheKey(path), position, rentedChunkBuffer.Buffer).Result)
            {
                return false;
            }

            // A disk read fills the whole rented buffer, so the full buffer length is marked as
            // filled.
            rentedChunkBuffer.Advance(rentedChunkBuffer.Buffer.Length);
            return true;
        }
        finally
        {
            rentedChunkBuffer?.Dispose();
        }
    }

    public async Task UnloadFile(string path)
    {
        // Clears the disk cache first, then evicts the memory entries.
        await _diskCache.UnloadFile(path);
        lock (_pathCaches)
        {
            // The key list is detached before the loop, so eviction callbacks calling
            // RemoveCacheEntry find no list under this path to change.
            if (_pathCaches.Remove(path, out var keys))
            {
                foreach (var key in keys)
                {
                    _cache.Remove(key);
                }
            }
        }
    }

    public Task<byte[]> LoadFile(PreloadablePath path)
    {
        // Reads the whole file through the matching loader, bypassing both chunk caches.
        return path switch
        {
            HttpPath http => _httpLoader.Load(http),
            S3Path s3 => _s3Loader.Load(s3),
            GenericS3Path s3g => _genericS3Loader.Load(s3g),
            AzurePath azure => _azureLoader.Load(azure),
            GoogleCloudPath gc => _googleCloudLoader.Load(gc),
            _ => throw new ArgumentOutOfRangeException(nameof(path))
        };
    }
}
