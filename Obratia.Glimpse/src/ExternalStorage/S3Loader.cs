/*
 * Reads Amazon S3 objects through clients cached per access key, secret and region. Whole loads
 * copy an object into memory after checking its reported length against the load limit. Ranged
 * loads split the range into fragments of about 8 MiB or more, at most maxDegreeOfParallelism of
 * them, each fetched by ParallelFetch straight into its own slice of the shared rented buffer; the
 * buffer is advanced once, after all fragments finish. Length comes from object metadata and
 * existence from a prefix listing, both blocking on async calls.
 */
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using CommunityToolkit.Common;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using static Obratia.Glimpse.Caching.CachedChunk;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Diagnostics;

namespace Obratia.Glimpse.ExternalStorage;

public class S3Loader : IExternalResourceLoader<S3Path>
{
    private readonly ILogger<S3Loader> _logger;
    /// <summary>
    /// Keyed by the whole credential tuple, so the same key used with another region gets a
    /// separate client.
    /// </summary>
    private readonly ConcurrentDictionary<(string AccessKey, string SecretAccessKey, string Region), AmazonS3Client> _clients;
    private readonly object _lockObject = new();

    public S3Loader(ILogger<S3Loader> logger)
    {
        _logger = logger;
        _clients = new ConcurrentDictionary<(string, string, string), AmazonS3Client>();
    }

    public async Task<byte[]> Load(S3Path s3Path)
    {
        var client = GetClient(s3Path.AccessKey, s3Path.SecretAccessKey, s3Path.Region);

        var objectRequest = new GetObjectRequest
        {
            BucketName = s3Path.Bucket,
            Key = s3Path.Path.Substring(1)
        };

        _logger.LogTrace($"Loading S3 resource: {{Path}}", s3Path.Path);
        using var response = await client.GetObjectAsync(objectRequest);

        if (response.ContentLength > IExternalResourceLoader.LoadLimit)
        {
            throw new Exception($"Returned content length ({response.ContentLength.ToFileSizeString()}) " +
                                $"exceeds the limit ({ ((long)IExternalResourceLoader.LoadLimit).ToFileSizeString() })");
        }

        using var memStream = new MemoryStream((int)response.ContentLength);
        await response.ResponseStream.CopyToAsync(memStream);

        return memStream.ToArray();
    }

    public async Task LoadToCache(RentedChunkBuffer rentedChunkBuffer, S3Path s3Path, long position, long length, int maxDegreeOfParallelism = 16)
    {
        var startTimestamp = Timestamp.Current;

        // One stream per whole 8 MiB (8,388,608 bytes), clamped to between 1 and
        // maxDegreeOfParallelism; 100 MiB gives 12 streams, anything under 8 MiB gives 1.
        var num_streams = Math.Max(1, Math.Min(length / 8_388_608, maxDegreeOfParallelism));

        _logger.LogTrace($"Loading S3 resource: {{Path}}, bytes: {{Start:N0}} - {{End:N0}}, streams={{Streams}}", s3Path.Path, position, position + length, num_streams);

        var client = GetClient(s3Path.AccessKey, s3Path.SecretAccessKey, s3Path.Region);

        // Integer division leaves a remainder that the last fragment takes: 104,857,600 bytes over
        // 12 streams gives eleven fragments of 8,738,133 bytes and a last one of 8,738,137.
        var chunk_size = length / num_streams;
        var tasks = new Task<long>[num_streams];

        for (var i = 0; i < num_streams; ++i)
        {
            // offset is computed before chunk_size is replaced for the last fragment, so each
            // fragment starts at i times the even share; fragments write disjoint buffer slices
            // and need no locking.
            var offset = (int)(i * chunk_size);
            if (i == num_streams - 1)
            {
                chunk_size = length - (chunk_size * i);
            }

            tasks[i] = ParallelFetch(rentedChunkBuffer, s3Path, position + offset, chunk_size, offset, client);
        }

        // ParallelFetch catches its own errors, so WhenAll does not throw for a failed fragment.
        await Task.WhenAll(tasks);
        // Fragments that fail return the byte count read before the error instead of throwing. The
        // total can therefore be short, and the buffer advances only over the bytes that arrived
        // contiguously from the start, stopping at the first fragment that came back short.
        var totalBytesRead = 0L;
        var fragmentSize = length / num_streams;
        for (var i = 0; i < num_streams; ++i)
        {
            var fragmentBytesRead = tasks[i].GetResultOrDefault();
            totalBytesRead += fragmentBytesRead;
            if (fragmentBytesRead < (i == num_streams - 1 ? length - fragmentSize * i : fragmentSize))
            {
                break;
            }
        }
        rentedChunkBuffer.Advance((int)totalBytesRead);

        // Speed here is in megabits, 8 × bytes per second over 1,048,576, so 104,857,600 bytes in
        // 4 s logs 200.00.
        _logger.LogTrace($"Finished S3 bytes {{Start:N0}} - {{End:N0}}, {{DownloadSpeed:F2}} Mb/s, {{Elapsed}}",
            position, position + totalBytesRead, (8.0 * totalBytesRead) / startTimestamp.Elapsed.TotalSeconds / (1024.0 * 1024.0), startTimestamp.Elapsed);
    }

    /// <summary>
    /// Reads one fragment into the buffer from offset onward and returns the bytes received; on any
    /// exception it logs and returns the partial count instead of throwing.
    /// </summary>
    public async Task<long> ParallelFetch(RentedChunkBuffer rentedChunkBuffer, S3Path s3Path, long position, long length, int offset, AmazonS3Client s3Client)
    {
        var startTimestamp = Timestamp.Current;

        var objectRequest = new GetObjectRequest
        {
            BucketName = s3Path.Bucket,
            Key = s3Path.Path.Substring(1),
            ByteRange = new ByteRange(position, position + length)
        };

        var totalBytesRead = 0;
        try
        {
            using (var response = await s3Client.GetObjectAsync(objectRequest))
            {
                _logger.LogTrace($"{{Timestamp}} Loading S3 fragment: {{Path}}, position: {{Position}}, length: {{Length}}",
                    Timestamp.Current, s3Path.Path, position, length);
                var lastElapsed = TimeSpan.Zero;

                int bytesRead;
                do
                {
                    // Each read lands at offset plus what this fragment has read; the count
                    // shrinks toward 0, so reading stops after length bytes or at end of stream.
                    bytesRead = await response.ResponseStream.ReadAsync(rentedChunkBuffer.Buffer, offset + totalBytesRead, (int)(length - totalBytesRead));
                    totalBytesRead += bytesRead;

                    var elapsed = startTimestamp.Elapsed;
                    // At most one progress line per second; the finish message after the loop
                    // gives the final figures.
                    if ((elapsed - lastElapsed > TimeSpan.FromSeconds(1.0)))
                    {
                        _logger.LogTrace($"{{Timestamp}} Loading S3 fragment: {{Path}}, position: {{Position}}, length: {{Length}}, {{Percent:F2}}%, {{DownloadSpeed:F2}} Mb/s, {{Elapsed}}",
                            Timestamp.Current, s3Path.Path, position, length, totalBytesRead * 100.0 / length, (8 * totalBytesRead) / elapsed.TotalSeconds / (1024.0 * 1024.0), elapsed);
                        lastElapsed = elapsed;
                    }
                } while (bytesRead != 0);

                _logger.LogTrace($"{{Timestamp}} Finished S3 fragment: {{Path}}, position: {{Position}}, length: {{Length}}, {{DownloadSpeed:F2}} Mb/s, {{Elapsed}}",
                    Timestamp.Current, s3Path.Path, position, length, (8 * totalBytesRead) / startTimestamp.Elapsed.TotalSeconds / (1024.0 * 1024.0), startTimestamp.Elapsed);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"{{Timestamp}} Failed to fetch S3 fragment {{Path}}, position: {{Position}}, length: {{Length}}",
                Timestamp.Current, s3Path.Path, position, length);
        }

        return totalBytesRead;
    }

    public long GetLength(S3Path s3Path)
    {
        var client = GetClient(s3Path.AccessKey, s3Path.SecretAccessKey, s3Path.Region);

        var metadataRequest = new GetObjectMetadataRequest
        {
            BucketName = s3Path.Bucket,
            Key = s3Path.Path.Substring(1)
        };

        // Blocks on the async request, so a failure such as a missing key surfaces wrapped in an
        // AggregateException.
        var metadataResponse = client.GetObjectMetadataAsync(metadataRequest).Result;

        return metadataResponse.ContentLength;
    }

    public bool Exists(S3Path s3Path)
    {
        var key = s3Path.Path.Substring(1);
        var client = GetClient(s3Path.AccessKey, s3Path.SecretAccessKey, s3Path.Region);

        var listRequest = new ListObjectsV2Request
        {
            Prefix = key,
            BucketName = s3Path.Bucket
        };

        // Only the first page is read; that is enough because an exact key sorts before every
        // longer key that starts with it, so if it exists it appears first.
        ListObjectsV2Response listResponse = client.ListObjectsV2Async(listRequest).Result;

        // A prefix also matches longer keys, such as a/b.txt.bak for a/b.txt, so only an exact key
        // counts.
        return listResponse.S3Objects?.Any(o => o.Key == key) == true;
    }

    private AmazonS3Client GetClient(string accessKey, string secretAccessKey, string region)
    {
        // GetOrAdd alone may call the factory more than once under contention; the lock keeps it
        // to one client per credential tuple.
        lock (_lockObject)
        {
            return _clients.GetOrAdd((accessKey, secretAccessKey, region), key => CreateS3Client(key.AccessKey, key.SecretAccessKey, key.Region));
        }
    }

    public static AmazonS3Client CreateS3Client(string accessKey, string secretAccessKey, string region)
    {
        // 64 connections per server leave room for the default 16 parallel fragment requests on
        // one client; a region name such as us-east-1 selects the endpoint.
        var s3Config = new AmazonS3Config()
        {
            MaxConnectionsPerServer = 64,
            RegionEndpoint = RegionEndpoint.GetBySystemName(region)
        };

        // With no access key, the SDK's default credential sources are used and the secret is
        // ignored.
        return string.IsNullOrEmpty(accessKey)
            ? new AmazonS3Client(s3Config)
            : new AmazonS3Client(accessKey, secretAccessKey, s3Config);
    }
}
