/*
 * Caches fixed-size pieces of files on disk, one file per chunk, while a SQLite database through
 * EF Core records each chunk's archive, position, length, directory and last access time.
 * Construction queues a reconciliation pass that brings rows and files back into agreement and
 * trims the cache to its size limit. Writes add a file, then a row, through the exclusive side of
 * a queue, evicting the least recently accessed chunks when the running total would pass the
 * limit. Reads and lookups use the concurrent side, and a read refreshes the chunk's access time.
 * Each operation opens its own DbContext, while the size total and directory id are shared fields.
 */
using System.IO;
using System.Linq.Expressions;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;

namespace Obratia.Glimpse.Caching.Sqlite;

public class SqliteCache : IDiskCache
{
    private readonly ILogger<SqliteCache> _logger;
    private readonly CacheStatistics _stats;
    private const string DbName = "cache.db";
    /// <summary>
    /// Root data directory that the database directory is joined onto, so it needs a value before
    /// the first instance is constructed, because the constructor's reconciliation uses it.
    /// </summary>
    public static string GlimDataPath = null!;

    private readonly CacheSettings _cacheSettings;
    /// <summary>
    /// Running byte total of cached chunks, summed from the rows at startup and then adjusted by
    /// every write, compaction and unload, all of which run inside exclusive work.
    /// </summary>
    private long _currentSize;
    /// <summary>
    /// Id of the ChunksPath row for the configured chunk directory, set during reconciliation and
    /// stamped on every new chunk.
    /// </summary>
    private int _currentPathId;

    private static string DbDirectory => Path.Join(GlimDataPath, "CacheDb");
    private static string DbPath => Path.Join(DbDirectory, DbName);
    private CacheSettings.DiskCacheSettings DiskCacheSettings => _cacheSettings.Disk;
    private string ChunksPath => DiskCacheSettings.Path;
    /// <summary>
    /// Byte ceiling compared against _currentSize at startup and before each new chunk is saved.
    /// </summary>
    private long SizeLimit => DiskCacheSettings.SizeLimit;

    /// <summary>
    /// Writes, reconciliation, compaction and unloads go through its exclusive entry point, while
    /// reads and lookups go through its concurrent one.
    /// </summary>
    private readonly Common.ConcurrentExclusiveQueue _concurrentExclusiveQueue = new();

    public SqliteCache(ILogger<SqliteCache> logger, CacheSettings cacheSettings)
    {
        _logger = logger;
        _cacheSettings = cacheSettings;
        _stats = new CacheStatistics();
        // The reconciliation is queued as exclusive work and its task is not awaited, so the
        // constructor can return before it finishes.
        SynchronizeDbAndFiles(cacheSettings.ChunkSize);
    }

    /// <summary>
    /// Stale rows are removed first, so the empty-archive sweep catches archives they leave behind.
    /// Orphan files are deleted after all row removals, and only then is the size total summed from
    /// the surviving rows and trimmed to the limit.
    /// </summary>
    private Task SynchronizeDbAndFiles(int chunkSize)
    {
        return Exclusive(
            async cancellationToken =>
            {
                Directory.CreateDirectory(DbDirectory);
                await using CacheDbContext cacheDb = new CacheDbContext(DbPath);

                await RemoveOldPathFiles(cacheDb, cancellationToken);
                // Must run before any chunk is created, since CreateChunk copies this id onto each
                // new row.
                var path = await GetOrCreateNewPath(cacheDb, cancellationToken);
                _currentPathId = path.Id;

                await DeleteOldSizeChunks(chunkSize, cacheDb, cancellationToken);
                await RemoveChunksNotOnDisk(cacheDb, cancellationToken);
                await RemoveEmptyFileArchives(cacheDb, cancellationToken);
                await RemoveChunksNotInDb(cacheDb, cancellationToken);

                // Each length is cast to long before summing, which keeps the total from
                // overflowing int once the cache grows past about 2 GB.
                _currentSize = await cacheDb.Chunks.AsQueryable().SumAsync(chunk => (long)chunk.Length, cancellationToken);

                await EnsureInSizeLimit(cacheDb, cancellationToken);
            },
        CancellationToken.None);
    }

    /// <summary>
    /// Deletes every chunk whose length differs from the configured chunk size, shorter final
    /// chunks included. For example, with 4096 the rows of length 2048 or 8192 go. The rows are
    /// saved away before their files are deleted.
    /// </summary>
    private async Task DeleteOldSizeChunks(int chunkSize, CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        var oldChunks = await cacheDb
            .Chunks
            .AsQueryable()
            .Where(chunk => chunk.Length != chunkSize)
            .ToListAsync(cancellationToken);
        cacheDb.Chunks.RemoveRange(oldChunks);
        await cacheDb.SaveChangesAsync(cancellationToken);

        foreach (var chunk in oldChunks)
        {
            DeleteChunkFile(ChunksPath, chunk);
        }
    }

    /// <summary>
    /// Compacts by the excess only. For example, a total of 1,200 against a limit of 1,000 asks
    /// Compact for 200 bytes, which it rounds up to whole chunks.
    /// </summary>
    private async Task EnsureInSizeLimit(CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        if (_currentSize > SizeLimit)
        {
            await Compact(_currentSize - SizeLimit, cacheDb, cancellationToken);
        }
    }

    /// <summary>
    /// Finds the ChunksPath row matching the configured directory or inserts and saves one, so the
    /// returned row carries its Id.
    /// </summary>
    private async Task<ChunksPath> GetOrCreateNewPath(CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        var path = await cacheDb.ChunksPaths.AsQueryable()
            .SingleOrDefaultAsync(chunksPath => chunksPath.Path == ChunksPath, cancellationToken);
        if (path is not null)
        {
            return path;
        }

        var newPath = new ChunksPath
        {
            Path = ChunksPath
        };
        cacheDb.ChunksPaths.Add(newPath);
        await cacheDb.SaveChangesAsync(cancellationToken);
        return newPath;
    }

    /// <summary>
    /// Drops the ChunksPath row for a directory other than the configured one together with its
    /// chunks. It then deletes those chunk files from that old directory rather than from the
    /// current one.
    /// </summary>
    private async Task RemoveOldPathFiles(CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        var oldPath = await cacheDb.ChunksPaths
            .Include(path => path.Chunks)
            .SingleOrDefaultAsync(chunksPath => chunksPath.Path != ChunksPath, cancellationToken);

        if (oldPath is not null)
        {
            cacheDb.ChunksPaths.Remove(oldPath);
            await cacheDb.SaveChangesAsync(cancellationToken);
            foreach (var chunk in oldPath.Chunks)
            {
                DeleteChunkFile(oldPath.Path, chunk);
            }
        }
    }

    private async Task RemoveChunksNotOnDisk(CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        // AsAsyncEnumerable pulls the rows to the client, since File.Exists cannot run inside the
        // database query.
        var chunksNotOnDisk = await cacheDb.Chunks.AsAsyncEnumerable()
            .Where(chunk => !File.Exists(GetChunkPath(ChunksPath, chunk)))
            .ToListAsync(cancellationToken);
        cacheDb.Chunks.RemoveRange(chunksNotOnDisk);
        await cacheDb.SaveChangesAsync(cancellationToken);
    }

    /// <summary>
    /// Deletes archives left with no chunk rows; compaction also calls this after removing chunks.
    /// </summary>
    private static async Task RemoveEmptyFileArchives(CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        var emptyFileArchives = await cacheDb.FileArchives.AsQueryable()
            .Where(file => file.Chunks.Count == 0)
            .ToListAsync(cancellationToken);
        cacheDb.FileArchives.RemoveRange(emptyFileArchives);
        await cacheDb.SaveChangesAsync(cancellationToken);
    }

    private async Task RemoveChunksNotInDb(CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        // There is nothing to clean when the directory is missing, and enumerating a missing
        // directory would throw.
        if (!Directory.Exists(ChunksPath))
        {
            return;
        }

        var chunkPathsInDb = cacheDb
            .Chunks
            .AsAsyncEnumerable()
            .Select(chunk => GetChunkPath(ChunksPath, chunk));

        // Files are compared by full path string: a file whose name fits the id_position pattern
        // is deleted when no row yields the same joined path.
        var filesNotInDb = GetDirectoryCacheFiles(ChunksPath)
            .ToAsyncEnumerable()
            .Except(chunkPathsInDb);

        await foreach (var fileName in filesNotInDb.WithCancellation(cancellationToken))
        {
            File.Delete(fileName);
        }
    }

    private static IEnumerable<string> GetDirectoryCacheFiles(string path)
    {
        return Directory.EnumerateFiles(path, "*_*");
    }

    /// <summary>
    /// Writes a chunk only if the archive has none at this position, so repeated writes of the same
    /// position leave the file, the row and the size total untouched.
    /// </summary>
    public Task WriteChunk(string path, long position, byte[] buffer,
        CancellationToken cancellationToken = default) =>
        Exclusive(
            async (CancellationToken cancellationToken) =>
            {
                await using CacheDbContext cacheDb = new CacheDbContext(DbPath);
                var startTimestamp = Core.Diagnostics.Timestamp.Current;

                // Creates the archive row on the first write of a path, which supplies the id used
                // in the chunk's file name.
                var file = await GetOrAddFileArchive(path, cacheDb, cancellationToken);

                int currentLength = buffer.Length;
                var chunkExists = await cacheDb.Chunks.AsQueryable()
                    .AnyAsync(chunk => chunk.FileArchiveId == file.Id && chunk.Position == position,
                        cancellationToken);
                if (!chunkExists)
                {
                    var newSize = _currentSize + currentLength;
                    // Evicts just enough for this buffer. For example, a total of 900, a limit of
                    // 1,000 and a 200-byte buffer give newSize 1,100 and a 100-byte request, which
                    // is rounded up to one chunk.
                    if (newSize > SizeLimit)
                    {
                        await Compact(newSize - SizeLimit, cacheDb, cancellationToken);
                        // Then queues a separate exclusive pass that frees a larger margin when
                        // free space has fallen below the compaction share of the limit; its task
                        // is not awaited here.
                        OvercapacityCompaction();
                    }

                    await SaveChunk(position, buffer, cacheDb, file, cancellationToken);

                    // The total is increased only after the file and row are saved, so a failed
                    // save leaves it unchanged.
                    _currentSize += currentLength;
                    var elapsed = startTimestamp.Elapsed;
                    _stats.AddWrite(currentLength, elapsed.Ticks);
                    _logger.LogTrace("Chunk of {Path}, position: {Position}, written to disk cache in {Elapsed}.",
                        path, position, elapsed);
                }
            }, cancellationToken);

    private async Task SaveChunk(long position, byte[] buffer, CacheDbContext cacheDb, FileArchive file,
        CancellationToken cancellationToken)
    {
        var toAdd = CreateChunk(position, buffer.Length, file);
        // The chunk file is written before the row is added, so a failed write leaves no row; a
        // file whose row then fails to save is removed by the next startup's orphan sweep.
        await WriteFile(toAdd, buffer, cancellationToken);
        cacheDb.Chunks.Add(toAdd);
        await cacheDb.SaveChangesAsync(cancellationToken);
    }

    /// <summary>
    /// Sets both the navigation and the foreign key, and starts LastAccessed at the current UTC
    /// time so a new chunk ranks as most recent for eviction.
    /// </summary>
    private Chunk CreateChunk(long position, int length, FileArchive file)
    {
        return new Chunk
        {
            FileArchive = file,
            FileArchiveId = file.Id,
            LastAccessed = DateTime.UtcNow,
            Position = position,
            Length = length,
            ChunksPathId = _currentPathId
        };
    }

    /// <summary>
    /// Frees SizeLimit × CompactionPercentage bytes when less than that remains free. For example,
    /// with a limit of 1,000 and a percentage of 0.1 the margin is 100, and a total of 950 leaves
    /// 50 free, so at least 100 bytes are evicted.
    /// </summary>
    private Task OvercapacityCompaction()
    {
        return Exclusive(async cancellationToken =>
        {
            var compactionSize = SizeLimit * DiskCacheSettings.CompactionPercentage;
            var sizeLeft = SizeLimit - _currentSize;
            if (sizeLeft < compactionSize)
            {
                await using CacheDbContext cacheDb = new CacheDbContext(DbPath);
                await Compact(compactionSize, cacheDb, cancellationToken);
            }
        }, CancellationToken.None);
    }

    /// <summary>
    /// Evicts whole chunks, least recently accessed first. The request is rounded up to a chunk
    /// count: 1,500 bytes with 1,024-byte chunks gives ceiling(1.46) = 2 chunks. The size total
    /// then drops by 2 × 1,024 = 2,048 bytes, a figure taken from the chunk count rather than from
    /// the rows' own lengths.
    /// </summary>
    private async Task Compact(double requiredCompactSize, CacheDbContext cacheDb, CancellationToken cancellationToken)
    {
        _logger.LogTrace("Compacting disk cache, removing at least {CompactSize} bytes.", requiredCompactSize);

        var startTimestamp = Core.Diagnostics.Timestamp.Current;

        var chunkSize = _cacheSettings.ChunkSize;
        var requiredChunksToCompact = Math.Ceiling(requiredCompactSize / chunkSize);

        var compactSize = (long)requiredChunksToCompact * chunkSize;

        var chunksToCompact = await cacheDb.Chunks.AsQueryable()
            .OrderBy(chunk => chunk.LastAccessed)
            .Take((int)requiredChunksToCompact)
            .ToListAsync(cancellationToken);

        // Rows are removed and saved before the files are deleted, and archives left empty are
        // dropped in between.
        cacheDb.Chunks.RemoveRange(chunksToCompact);
        await cacheDb.SaveChangesAsync(cancellationToken);
        await RemoveEmptyFileArchives(cacheDb, cancellationToken);

        foreach (var chunk in chunksToCompact)
        {
            DeleteChunkFile(ChunksPath, chunk);
        }

        _currentSize -= compactSize;

        var elapsed = startTimestamp.Elapsed;
        _logger.LogTrace("Removed {CompactSize} bytes from disk cache in {Elapsed}.", compactSize, elapsed);
    }

    /// <summary>
    /// Removes every cached chunk of the file, both rows and files, and reduces the tracked size by
    /// their actual lengths. The files are those the facade keys by path (its OriginalPath) and '|'.
    /// </summary>
    public Task UnloadFile(string path)
    {
        return Exclusive(
            async cancellationToken =>
            {
                await using CacheDbContext cacheDb = new CacheDbContext(DbPath);
                // Include loads each archive's chunks, so their file names and lengths are still
                // known after the archive row is removed.
                var files = await cacheDb.FileArchives.AsQueryable()
                    .Include("Chunks")
                    .Where(file => file.Path.StartsWith(path + "|")).ToListAsync(cancellationToken);
                foreach (var file in files)
                {
                    cacheDb.FileArchives.Remove(file);
                    await cacheDb.SaveChangesAsync(cancellationToken);

                    foreach (var chunk in file.Chunks)
                    {
                        DeleteChunkFile(ChunksPath, chunk);
                        _currentSize -= chunk.Length;
                    }
                }
            },
            CancellationToken.None);
    }

    /// <summary>
    /// Returns false on a miss without touching the buffer. On a hit it fills the buffer from the
    /// chunk file and refreshes LastAccessed, so eviction treats the chunk as recently used.
    /// </summary>
    public Task<bool> TryLoadChunk(string path, long position, byte[] buffer,
        CancellationToken cancellationToken = default) =>
        Concurrent(
            async cancellationToken =>
            {
                await using CacheDbContext cacheDb = new CacheDbContext(DbPath);

                var startTimestamp = Core.Diagnostics.Timestamp.Current;

                var chunk = await cacheDb.Chunks
                    .AsQueryable()
                    .SingleOrDefaultAsync(ChunkMatch(path, position), cancellationToken);

                if (chunk is null)
                {
                    return false;
                }

                await ReadFile(chunk, buffer, cancellationToken);

                chunk.LastAccessed = DateTime.UtcNow;
                await cacheDb.SaveChangesAsync(cancellationToken);

                var elapsed = startTimestamp.Elapsed;
                _stats.AddRead(buffer.Length, elapsed.Ticks);
                _logger.LogTrace("Chunk of {Path}, position: {Position}, read from disk cache in {Elapsed}.",
                    path, position, elapsed);
                return true;
            }, cancellationToken);

    /// <summary>
    /// Built as an expression so EF Core can translate it to SQL; it matches through the archive's
    /// path rather than its id.
    /// </summary>
    private static Expression<Func<Chunk, bool>> ChunkMatch(string filePath, long position)
    {
        return chunk => chunk.FileArchive.Path == filePath && chunk.Position == position;
    }

    public Task<bool> ContainsChunk(string path, long position,
        CancellationToken cancellationToken = default) =>
        Concurrent(async cancellationToken =>
        {
            await using CacheDbContext cacheDb = new CacheDbContext(DbPath);

            return await cacheDb.Chunks.AsQueryable().AnyAsync(ChunkMatch(path, position), cancellationToken);
        }, cancellationToken);

    /// <summary>
    /// Looks up the archive by exact path or adds one, saving right away so the new row has its
    /// database Id before CreateChunk copies file.Id.
    /// </summary>
    private static async Task<FileArchive> GetOrAddFileArchive(string path, CacheDbContext cacheDb,
        CancellationToken cancellationToken)
    {
        var file =
            await cacheDb.FileArchives.AsQueryable()
                .SingleOrDefaultAsync(f => f.Path == path, cancellationToken);

        if (file is not null)
        {
            return file;
        }

        var newFile = new FileArchive {Path = path};
        cacheDb.FileArchives.Add(newFile);
        await cacheDb.SaveChangesAsync(cancellationToken);
        return newFile;
    }

    private Task WriteFile(Chunk chunk, byte[] buffer, CancellationToken cancellationToken)
    {
        // Recreates the chunk directory if it is absent; the call does nothing when the directory
        // already exists.
        Directory.CreateDirectory(ChunksPath);
        string filePath = GetChunkPath(ChunksPath, chunk);
        return File.WriteAllBytesAsync(filePath, buffer, cancellationToken);
    }

    private async Task ReadFile(Chunk chunk, byte[] buffer, CancellationToken cancellationToken)
    {
        var chunkPath = GetChunkPath(ChunksPath, chunk);
        // The stream's internal buffer is capped at 1 << 20 = 1,048,576 bytes, so large chunks do
        // not get an equally large one; a single ReadAsync call then reads into the caller's
        // buffer.
        await using var fileStream = new FileStream(chunkPath, FileMode.Open, FileAccess.Read,
            FileShare.Read, Math.Min(buffer.Length, 1 << 20), FileOptions.SequentialScan);
        await fileStream.ReadAsync(buffer.AsMemory(), cancellationToken);
        fileStream.Close();
    }

    private static void DeleteChunkFile(string cacheDirectory, Chunk chunk)
    {
        File.Delete(GetChunkPath(cacheDirectory, chunk));
    }

    /// <summary>
    /// Names a chunk file by archive id, an underscore and the position, so archive 7 at position
    /// 4096 becomes 7_4096, which is what the *_* pattern in GetDirectoryCacheFiles matches.
    /// </summary>
    private static string GetChunkPath(string cacheDirectory, Chunk chunk)
    {
        return Path.Join(cacheDirectory, $"{chunk.FileArchiveId}_{chunk.Position}");
    }

    private Task Exclusive(Func<CancellationToken, Task> todo, CancellationToken cancellationToken)
    {
        return _concurrentExclusiveQueue.EnqueueExclusive(todo, cancellationToken);
    }

    private Task<TResult> Concurrent<TResult>(Func<CancellationToken, Task<TResult>> todo,
        CancellationToken cancellationToken)
    {
        return _concurrentExclusiveQueue.EnqueueConcurrent(todo, cancellationToken);
    }
}
