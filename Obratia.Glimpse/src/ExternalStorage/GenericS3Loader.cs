/*
 * Reads objects from an S3-compatible endpoint, either a whole object capped at 16 MiB or a byte
 * range streamed into a rented chunk buffer, and also answers length and existence queries. Every
 * public method resolves an AmazonS3Client through GetClient, keyed by access key, secret key and
 * service URL, so one client serves every bucket reached with the same credentials and endpoint.
 * Object keys are the path with its first character removed. The download-and-copy and read-loop
 * logic follow the same shape in both loading methods, with the response and memory stream
 * disposed when each method returns.
 */
using System.Collections.Concurrent;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using CommunityToolkit.Common;
using Microsoft.Extensions.Logging;
using static Obratia.Glimpse.Caching.CachedChunk;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Diagnostics;

namespace Obratia.Glimpse.ExternalStorage;

public class GenericS3Loader : IExternalResourceLoader<GenericS3Path>
{
    /// <summary>
    /// 16L &lt;&lt; 20 is 16,777,216 bytes (16 MiB); Load throws for any object larger than this
    /// before allocating memory.
    /// </summary>
    private const long MaximumSingleChunkSize = 16L << 20;

    private readonly ILogger<GenericS3Loader> _logger;
    /// <summary>
    /// Keyed by credentials and endpoint rather than by object, so bucket and key are supplied per
    /// request.
    /// </summary>
    private readonly ConcurrentDictionary<(string accessKey, string secretAccessKey, string serviceUrl), AmazonS3Client> _clients;
    private readonly object _lockObject = new();

    public GenericS3Loader(ILogger<GenericS3Loader> logger)
    {
        _logger = logger;
        _clients = new ConcurrentDictionary<(string accessKey, string secretAccessKey, string serviceUrl), AmazonS3Client>();
    }
    
    public async Task<byte[]> Load(GenericS3Path genericS3Path)
    {
        var client = GetClient(genericS3Path.AccessKey, genericS3Path.SecretAccessKey, genericS3Path.ServerUrl);
        var request = new GetObjectRequest
        {
            BucketName = genericS3Path.Bucket,
            Key = genericS3Path.Path[1..]
        };
        
        _logger.LogTrace("Loading Generic S3 resource: {Path}", genericS3Path.Path);
        
        using var response = await client.GetObjectAsync(request);
        if (response.ContentLength > MaximumSingleChunkSize)
        {
            throw new Exception($"Returned content length ({response.ContentLength.ToFileSizeString()}) " +
                                $"exceeds the limit ({MaximumSingleChunkSize.ToFileSizeString()})");
        }

        // The size check above keeps ContentLength within int range for this cast; ToArray returns
        // a copy, so disposing the stream afterwards is harmless.
        using var memStream = new MemoryStream((int) response.ContentLength);
        await response.ResponseStream.CopyToAsync(memStream);

        return memStream.ToArray();
    }
    
    public async Task LoadToCache(
        RentedChunkBuffer rentedChunkBuffer,
        GenericS3Path genericS3Path,
        long position,
        long length,
        int maxDegreeOfParallelism)
    {
        var startTimestamp = Timestamp.Current;
        var client = GetClient(genericS3Path.AccessKey, genericS3Path.SecretAccessKey, genericS3Path.ServerUrl);
        var request = new GetObjectRequest
        {
            BucketName = genericS3Path.Bucket,
            Key = genericS3Path.Path[1..],
            ByteRange = new ByteRange(position, position + length)
        };

        _logger.LogTrace("Loading Generic S3 resource: {Path}, position: {Position}, length: {Length}", genericS3Path.Path, position, length);
        using var response = await client.GetObjectAsync(request);
        var totalBytesRead = 0;
        var lastElapsed = TimeSpan.Zero;
        
        int bytesRead;
        // Each read writes at offset totalBytesRead and requests at most length - totalBytesRead
        // bytes, so no more than length bytes reach the buffer even if the stream offers more; the
        // loop stops when a read returns 0.
        do
        {
            bytesRead = await response.ResponseStream.ReadAsync(
                rentedChunkBuffer.Buffer,
                totalBytesRead,
                (int)(length - totalBytesRead));
            totalBytesRead += bytesRead;
            // Advance keeps the buffer's fill count in step with the bytes written into it.
            rentedChunkBuffer.Advance(bytesRead);
            var elapsed = startTimestamp.Elapsed;
            // Progress is logged at most once every 2.5 seconds and once more when the stream
            // ends; speed is bytes per second over 1 MiB, so 10 MiB after 4 s logs 2.50 MB/s.
            if (elapsed - lastElapsed > TimeSpan.FromSeconds(2.5) || bytesRead == 0)
            {
                _logger.LogTrace(
                    "Loading Generic S3 resource: {Path}, position: {Position}, length: {Length}, {Percent:F2}%, {DownloadSpeed:F2} MB/s, {Elapsed}",
                    genericS3Path.Path,
                    position,
                    length,
                    totalBytesRead * 100.0 / length,
                    totalBytesRead / elapsed.TotalSeconds / (1 << 20),
                    elapsed);

                lastElapsed = elapsed;
            }
        } while (bytesRead != 0);
    }

    public long GetLength(GenericS3Path genericS3Path)
    {
        var client = GetClient(genericS3Path.AccessKey, genericS3Path.SecretAccessKey, genericS3Path.ServerUrl);
        var request = new GetObjectMetadataRequest
        {
            BucketName = genericS3Path.Bucket,
            Key = genericS3Path.Path[1..]
        };

        // Blocks on the metadata request because this method is synchronous; only headers are
        // fetched, not the object body.
        var response = client.GetObjectMetadataAsync(request).Result;

        return response.ContentLength;
    }

    public bool Exists(GenericS3Path genericS3Path)
    {
        var key = genericS3Path.Path[1..];
        var client = GetClient(genericS3Path.AccessKey, genericS3Path.SecretAccessKey, genericS3Path.ServerUrl);
        // Existence is tested by listing keys that start with the key and looking for an exact
        // match, because a prefix listing also returns longer keys such as "a.bin.old" for
        // "a.bin".
        var objectListRequest = new ListObjectsV2Request
        {
            Prefix = key,
            BucketName = genericS3Path.Bucket
        };

        var response = client.ListObjectsV2Async(objectListRequest).Result;
        // A null S3Objects collection yields null from the ?. chain, and the == true comparison
        // turns that into false.
        return response.S3Objects?.Any(o => o.Key == key) == true;
    }

    private AmazonS3Client GetClient(string accessKey, string secretAccessKey, string serviceUrl)
    {
        // The lock makes sure CreateS3Client runs only once per key, since GetOrAdd alone may call
        // the factory more than once under contention.
        lock (_lockObject)
        {
            return _clients.GetOrAdd(
                (accessKey, secretAccessKey, serviceUrl),
                key => CreateS3Client(key.accessKey, key.secretAccessKey, key.serviceUrl));
        }
    }

    public static AmazonS3Client CreateS3Client(string accessKey, string secretAccessKey, string serviceUrl)
    {
        // ServiceURL points the client at the given endpoint, UseHttp selects plain HTTP, and
        // ForcePathStyle puts the bucket name in the URL path instead of the host name.
        var config = new AmazonS3Config
        {
            ServiceURL = serviceUrl,
            UseHttp = true,
            ForcePathStyle = true
        };

        return new AmazonS3Client(accessKey, secretAccessKey, config);
    }
}
