/*
 * Reads blob content from Azure Blob Storage, either a whole blob capped at 16 MiB or a byte range
 * streamed into a rented chunk buffer, and also answers length and existence queries. Every public
 * method first resolves a BlobClient through GetClient, passing the path with its first character
 * removed as the blob name. Clients are cached per connection string, container and blob name and
 * reused by later calls. LoadToCache logs progress as it fills the buffer.
 */
using System.Collections.Concurrent;
using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using CommunityToolkit.Common;
using Microsoft.Extensions.Logging;
using static Obratia.Glimpse.Caching.CachedChunk;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Diagnostics;

namespace Obratia.Glimpse.ExternalStorage;

public class AzureLoader : IExternalResourceLoader<AzurePath>
{
    /// <summary>
    /// 16L &lt;&lt; 20 is 16,777,216 bytes (16 MiB); Load rejects any blob larger than this before
    /// allocating memory.
    /// </summary>
    private const long MaximumSingleChunkSize = 16L << 20;

    private readonly ILogger<AzureLoader> _logger;
    /// <summary>
    /// Entries are only ever added, so each distinct blob read keeps its own client for the life of
    /// this loader.
    /// </summary>
    private readonly ConcurrentDictionary<(string connectionString, string container, string blobName), BlobClient> _clients;
    private readonly object _lockObject = new ();

    public AzureLoader(ILogger<AzureLoader> logger)
    {
        _logger = logger;
        _clients = new ConcurrentDictionary<(string connectionString, string container, string blobName), BlobClient>();
    }

    public async Task<byte[]> Load(AzurePath path)
    {
        // The range [1..] drops the first character of the path, so "/dir/a.bin" is looked up as
        // blob "dir/a.bin".
        var client = GetClient(path.ConnectionString, path.Container, path.Path[1..]);
        _logger.LogTrace("Loading Azure blob resource: {Path}", path.Path);
        var response = await client.DownloadAsync();
        if (response.Value.ContentLength > MaximumSingleChunkSize)
        {
            throw new Exception($"Returned content length ({response.Value.ContentLength.ToFileSizeString()}) " +
                                $"exceeds the limit ({MaximumSingleChunkSize.ToFileSizeString()})");
        }

        // The size check above keeps ContentLength within int range for this cast, and pre-sizing
        // the stream avoids regrowth while copying.
        var memStream = new MemoryStream((int) response.Value.ContentLength);
        await response.Value.Content.CopyToAsync(memStream);

        return memStream.ToArray();
    }
    
    public async Task LoadToCache(
        RentedChunkBuffer rentedChunkBuffer,
        AzurePath path,
        long position,
        long length,
        int maxDegreeOfParallelism)
    {
        var startTimestamp = Timestamp.Current;

        var client = GetClient(path.ConnectionString, path.Container, path.Path[1..]);
        _logger.LogTrace("Loading Azure blob resource: {Path}, position: {Position}, length: {Length}", path.Path, position, length);
        // HttpRange(position, length) asks the service for length bytes starting at position.
        var response = await client.DownloadAsync(new HttpRange(position, length));
        var totalBytesRead = 0;
        var lastElapsed = TimeSpan.Zero;
        
        int bytesRead;
        // Each read writes at offset totalBytesRead and asks for at most the remaining length -
        // totalBytesRead bytes, so the buffer must hold at least length bytes; the loop ends when
        // the stream returns 0.
        do
        {
            bytesRead = await response.Value.Content.ReadAsync(
                rentedChunkBuffer.Buffer,
                totalBytesRead,
                (int)(length - totalBytesRead));
            totalBytesRead += bytesRead;
            // Advance keeps the buffer's own fill count in step with the bytes written into it.
            rentedChunkBuffer.Advance(bytesRead);
            var elapsed = startTimestamp.Elapsed;
            // Progress is logged at most once every 2.5 seconds, plus once at the end when a read
            // returns 0; speed is bytes per second divided by 1 MiB, so 8 MiB after 2 s logs 4.00
            // MB/s.
            if (elapsed - lastElapsed > TimeSpan.FromSeconds(2.5) || bytesRead == 0)
            {
                _logger.LogTrace(
                    "Loading Azure blob resource: {Path}, position: {Position}, length: {Length}, {Percent:F2}%, {DownloadSpeed:F2} MB/s, {Elapsed}",
                    path.Path,
                    position,
                    length,
                    totalBytesRead * 100.0 / length,
                    totalBytesRead / elapsed.TotalSeconds / (1 << 20),
                    elapsed);
                
                lastElapsed = elapsed;
            }
        } while (bytesRead != 0);
    }

    public long GetLength(AzurePath path)
    {
        var client = GetClient(path.ConnectionString, path.Container, path.Path[1..]);
        var response = client.GetPropertiesAsync().Result;
        return response.Value.ContentLength;
    }

    public bool Exists(AzurePath path)
    {
        var client = GetClient(path.ConnectionString, path.Container, path.Path[1..]);
        return client.Exists();
    }

    private BlobClient GetClient(string connectionString, string container, string blobName)
    {
        // The lock makes sure the factory runs only once per key, since
        // ConcurrentDictionary.GetOrAdd alone may invoke it more than once under contention.
        lock (_lockObject)
        {
            return _clients.GetOrAdd(
                (connectionString, container, blobName),
                key => CreateBlobClient(key.connectionString, key.container, key.blobName));
        }
    }

    private static BlobClient CreateBlobClient(string connectionString, string container, string blobName)
    {
        return new BlobClient(connectionString, container, blobName);
    }
}
