/*
 * Fetches Google Cloud Storage objects, either whole into a new byte array or as a byte range
 * copied into a rented chunk buffer, and answers length and existence queries. Every operation
 * first turns the path's connection string, read as a credential file path, into a storage client
 * that is built once and reused from a shared dictionary. Whole loads read metadata first to
 * enforce the size limit. Ranged loads advance the buffer from download progress callbacks. Length
 * and existence checks block the caller.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Common;
using GCloud = Google.Cloud.Storage.V1;
using GoogleData = Google.Apis.Storage.v1.Data;
using GoogleDownload = Google.Apis.Download;
using Microsoft.Extensions.Logging;
using static Obratia.Glimpse.Caching.CachedChunk;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Diagnostics;
using Google.Apis.Auth.OAuth2;

using Type = System.Type;
using System.Runtime.CompilerServices;
using System.Net.Http.Headers;
using Google.Cloud.Storage.V1;
using System.Linq;

namespace Obratia.Glimpse.ExternalStorage;

public class GoogleCloudLoader : IExternalResourceLoader<GoogleCloudPath>
{
    private readonly ILogger<GoogleCloudLoader> _logger;
    /// <summary>
    /// Keyed by connection string; entries are only ever added, so one client lives per distinct
    /// credential file for the loader's lifetime.
    /// </summary>
    private readonly ConcurrentDictionary<string, GCloud.StorageClient> _clients;
    private readonly object _lockObject = new();

    public GoogleCloudLoader(ILogger<GoogleCloudLoader> logger)
    {
        _logger = logger;
        _clients = new ConcurrentDictionary<string, GCloud.StorageClient>();
    }

    public async Task<byte[]> Load(GoogleCloudPath path)
    {
        var client = GetClient(path.ConnectionString);

        _logger.LogTrace($"Loading Google Cloud resource: {{Path}}", path.Path);
        // Metadata comes before content so an oversized object is rejected without downloading it;
        // Substring(1) drops the first character of Path to form the object name.
        var objectInfo = await client.GetObjectAsync(path.Bucket, path.Path.Substring(1));
        // If the metadata has no Size, this comparison is false and the download goes ahead.
        if (objectInfo.Size > IExternalResourceLoader.LoadLimit)
        {
            throw new Exception($"Returned content length ({((long)objectInfo.Size).ToFileSizeString()}) " +
                                $"exceeds the limit ({ ((long)IExternalResourceLoader.LoadLimit).ToFileSizeString() })");
        }

        using var memStream = new MemoryStream();
        await client.DownloadObjectAsync(objectInfo, memStream);
        return memStream.ToArray();
    }

    public async Task LoadToCache(RentedChunkBuffer rentedChunkBuffer, GoogleCloudPath path, long position, long length, int maxDegreeOfParallelism)
    {
        var startTimestamp = Timestamp.Current;

        var client = GetClient(path.ConnectionString);

        // The stream wraps the rented buffer at fixed capacity, so the download writes from the
        // buffer's start and a write past its end throws.
        using var memStream = new MemoryStream(rentedChunkBuffer.Buffer);

        var lastElapsed = TimeSpan.Zero;
        var progress = new Progress((GoogleDownload.IDownloadProgress downloadProgress) =>
        {
            // BytesDownloaded is cumulative, so Advance gets the total minus Available rather than
            // the total; with Available at 4 MB, a report of 6 MB advances by 2 MB.
            var totalBytesRead = (int)downloadProgress.BytesDownloaded;
            rentedChunkBuffer.Advance(totalBytesRead - rentedChunkBuffer.Available);

            var elapsed = startTimestamp.Elapsed;
            // Logs at most about every 2.5 s plus once on completion; speed is bytes per second
            // over 1,048,576, so 52,428,800 bytes after 10 s shows 5.00 MB/s.
            if ((elapsed - lastElapsed > TimeSpan.FromSeconds(2.5)) || downloadProgress.Status == GoogleDownload.DownloadStatus.Completed)
            {
                _logger.LogTrace($"Loading Google Cloud resource: {{Path}}, position: {{Position}}, length: {{Length}}, {{Percent:F2}}%, {{DownloadSpeed:F2}} MB/s, {{Elapsed}}",
                    path.Path, position, length, totalBytesRead * 100.0 / length, totalBytesRead / elapsed.TotalSeconds / (1024.0 * 1024.0), elapsed);
                lastElapsed = elapsed;
            }
        });

        _logger.LogTrace($"Loading Google Cloud resource: {{Path}}, position: {{Position}}, length: {{Length}}", path.Path, position, length);
        
        // The range is inclusive at both ends, so position 1000 with length 500 asks for bytes
        // 1000-1499.
        await client.DownloadObjectAsync(path.Bucket, path.Path.Substring(1), memStream,
            new DownloadObjectOptions
            {
                Range = new RangeHeaderValue(position, position + length - 1)
            }, CancellationToken.None, progress);
    }

    public long GetLength(GoogleCloudPath path)
    {
        var client = GetClient(path.ConnectionString);
        var objectInfo = client.GetObject(path.Bucket, path.Path.Substring(1));

        // An object whose metadata has no Size reports length 0.
        return (long)(objectInfo.Size ?? 0);
    }

    public bool Exists(GoogleCloudPath path)
    {
        var client = GetClient(path.ConnectionString);

        // Delimiter "/" keeps the listing from descending below the next slash. Only an item whose
        // name equals the requested name counts as a match.
        // The call blocks on .Result.
        var name = path.Path.Substring(1);
        return client.ListObjectsAsync(path.Bucket, name, new ListObjectsOptions
        { Delimiter = "/" }).AsRawResponses().AnyAsync(o => o.Items != null && o.Items.Any(i => i.Name == name)).Result;
    }

    private GCloud.StorageClient GetClient(string connectionString)
    {
        // GetOrAdd alone may run the factory more than once when threads race; the lock keeps it
        // to one client per connection string, at the cost of serialising every lookup.
        lock (_lockObject)
        {
            return _clients.GetOrAdd(connectionString, CreateStorageClient);
        }
    }

    /// <summary>
    /// A bad credential path fails here, on the first call that needs the client.
    /// </summary>
    private static GCloud.StorageClient CreateStorageClient(string connectionString) =>
        new GCloud.StorageClientBuilder
        {
            Credential = GoogleCredential.FromFile(connectionString),
            // STORAGE_EMULATOR_HOST, when set, points the client at another storage server.
            EmulatorDetection = Google.Api.Gax.EmulatorDetection.EmulatorOrProduction
        }.Build();

    /// <summary>
    /// Invokes the delegate directly on whichever thread reports progress, with no synchronisation
    /// context captured.
    /// </summary>
    private class Progress : IProgress<GoogleDownload.IDownloadProgress>
    {
        private readonly Action<GoogleDownload.IDownloadProgress> _downloadProgress;
        public Progress(Action<GoogleDownload.IDownloadProgress> downloadProgress)
        {
            _downloadProgress = downloadProgress;
        }

        public void Report(GoogleDownload.IDownloadProgress value)
        {
            _downloadProgress.Invoke(value);
        }
    }
}
