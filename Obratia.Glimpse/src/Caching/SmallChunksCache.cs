/*
 * Serves reads of remote files in fixed 64 KiB chunks kept in a size-limited in-memory cache.
 * RequestData maps a byte position to a chunk and an offset inside it. LoadChunk returns the
 * cached chunk, or creates a new one and starts a background fetch. Load picks the loader that
 * matches the concrete path type. Chunk buffers come from a shared byte array pool, and an entry
 * is disposed when the memory cache evicts or removes it, so a failed fetch leaves nothing behind
 * and a later request starts over.
 */
using Microsoft.Extensions.Caching.Memory;
using System;
using System.Buffers;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.ExternalStorage;

namespace Obratia.Glimpse.Caching;

public class SmallChunksCache
{
   private readonly MemoryCache _cache;
   private readonly ArrayPool<byte> _arrayPool;
   private readonly ILogger<SmallChunksCache> _logger;
   private readonly HttpLoader _httpLoader;
   private readonly S3Loader _s3Loader;
   private readonly AzureLoader _azureLoader;
   private readonly GoogleCloudLoader _googleCloudLoader;
   private readonly GenericS3Loader _genericS3Loader;

   /// <summary>
   /// These two values size both the cache and the pool: 64 MB / 64 KiB gives room for 1024
   /// entries, which matches MaxChunks.
   /// </summary>
   private const int ChunkSize = 64 * 1024;
   private const int MaxChunks = 1024;

   public SmallChunksCache(
      ILogger<SmallChunksCache> logger,
      HttpLoader httpLoader,
      S3Loader s3Loader,
      AzureLoader azureLoader,
      GoogleCloudLoader googleCloudLoader,
      GenericS3Loader genericS3Loader)
   {
      _logger = logger;
      _httpLoader = httpLoader;
      _s3Loader = s3Loader;
      _azureLoader = azureLoader;
      _googleCloudLoader = googleCloudLoader;
      _genericS3Loader = genericS3Loader;

      // Each entry sets Size = ChunkSize, so SizeLimit caps the cache at 1024 chunks. When the
      // limit is reached, compaction drops about 5% of them, roughly 51 entries.
      _cache = new MemoryCache(
         new MemoryCacheOptions
         {
            SizeLimit = 64 * 1024 * 1024, // 64 MB
            CompactionPercentage = 0.05
         });
      _arrayPool = ArrayPool<byte>.Create(maxArrayLength: ChunkSize, maxArraysPerBucket: MaxChunks);
   }

   /// <summary>
   /// The returned slice never crosses a chunk boundary. Example: position 70000 gives chunk 1,
   /// chunkStart 65536 and offset 4464, and length is clamped to at most 61072. A caller that needs
   /// more must request again from the next position.
   /// </summary>
   public ChunkSlice RequestData(PreloadablePath path, long position, long length)
   {
      var chunk = position / ChunkSize;
      var chunkStart = chunk * ChunkSize;
      var offset = (int)(position - chunkStart);
      length = Math.Min(length, ChunkSize - offset);

      var cachedChunk = LoadChunk(path, (int)chunk);
      return cachedChunk.GetSlice(offset, (int)length);
   }

   private CachedChunk LoadChunk(PreloadablePath path, long chunk)
   {
      var key = (MemoryCachedDataAccessFacade.CacheKey(path), chunk);

      if (_cache.TryGetValue(key, out var entryValue))
      {
         return (CachedChunk)entryValue;
      }

      // A concurrent caller may have created the entry after TryGetValue. In that case GetOrCreate
      // returns the existing entry and Load is still called for it, but Load fetches only when
      // RentBuffer reports a rented buffer.
      var cachedChunk = GetOrCreateCachedChunk(key, path, chunk, ChunkSize);
      var position = chunk * ChunkSize;

      _logger.LogTrace("Loading to small chunks cache: {Path}, small chunk: {Chunk}", path.Path, chunk);

      // The task is not awaited, so the chunk is returned while its data may still be loading.
      Load(cachedChunk, path, position, ChunkSize);

      return cachedChunk;
   }

   private CachedChunk GetOrCreateCachedChunk(object key, PreloadablePath path, long chunk, int length)
   {
      return _cache.GetOrCreate(key, new Func<ICacheEntry, CachedChunk>(cacheEntry =>
      {
         // The size counts against SizeLimit. The callback disposes the chunk both on eviction and
         // on the explicit Remove in Load.
         cacheEntry.Size = ChunkSize;
         cacheEntry.RegisterPostEvictionCallback((_, value, _, _) =>
         {
            var cachedChunkToEvict = (CachedChunk)value;
            cachedChunkToEvict.Dispose();

            _logger.LogTrace("Removed small chunk {Chunk} of {Path} from cache", chunk, path.Path);
         });

         return new CachedChunk(_logger, path, chunk, _arrayPool, length, key);
      }));
   }

   private Task Load(CachedChunk cachedChunk, PreloadablePath path, long position, long length)
   {
      return Task.Run(async () =>
      {
         try
         {
            // The using statement disposes the rental when the fetch ends or throws.
            using var rented = cachedChunk.RentBuffer();
            if (!rented.Rented)
            {
               return;
            }

            switch (path)
            {
               case HttpPath httpPath:
                  await _httpLoader.LoadToCache(rented, httpPath, position, length, maxDegreeOfParallelism: 1);
                  break;
               case S3Path s3Path:
                  await _s3Loader.LoadToCache(rented, s3Path, position, length, maxDegreeOfParallelism: 1);
                  break;
               case GenericS3Path genericS3Path:
                  await _genericS3Loader.LoadToCache(rented, genericS3Path, position, length, maxDegreeOfParallelism: 1);
                  break;
               case AzurePath azurePath:
                  await _azureLoader.LoadToCache(rented, azurePath, position, length, maxDegreeOfParallelism: 1);
                  break;
               case GoogleCloudPath googleCloudPath:
                  await _googleCloudLoader.LoadToCache(rented, googleCloudPath, position, length, maxDegreeOfParallelism: 1);
                  break;
               // An unknown path type throws here and passes through the catch below, so its entry
               // is removed as well.
               default:
                  throw new ArgumentOutOfRangeException(nameof(path));
            }
         }
         catch (Exception e)
         {
            _logger.LogError(e, "An error occured while loading {Path}, position: {Position}, length: {Length}",
               path.Path, position, length);
            // Removing the entry fires the eviction callback, which disposes the chunk, and lets
            // the next LoadChunk for this key fetch again. The exception is then rethrown into the
            // returned task.
            _cache.Remove(cachedChunk.Key);
            throw;
         }
      });
   }
}
