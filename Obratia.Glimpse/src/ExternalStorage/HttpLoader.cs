/*
 * Reads resources over HTTP with a fresh client from the factory on every call: whole loads capped
 * by the load limit, ranged loads streamed into a rented chunk buffer, and length and existence
 * probes that request only the first two bytes. Ranged loads at a non-zero position require a
 * partial-content reply, and length probing uses the Content-Range total or, failing that,
 * Content-Length.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Buffers;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using static Obratia.Glimpse.Caching.CachedChunk;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.Diagnostics;
using CommunityToolkit.Common;

namespace Obratia.Glimpse.ExternalStorage;

public class HttpLoader : IExternalResourceLoader<HttpPath>
{
    private readonly ILogger<HttpLoader> _logger;
    private readonly IHttpClientFactory _httpClientFactory;

    public HttpLoader(ILogger<HttpLoader> logger, IHttpClientFactory httpClientFactory)
    {
        _logger = logger;
        _httpClientFactory = httpClientFactory;
    }

    public async Task<byte[]> Load(HttpPath httpPath)
    {
        using var httpClient = _httpClientFactory.CreateClient();

        using var request = new HttpRequestMessage(HttpMethod.Get, httpPath.Path);

        // ResponseHeadersRead returns once headers arrive, so the size limit is checked before the
        // body is buffered.
        using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        response.EnsureSuccessStatusCode();

        _logger.LogTrace("Loading HTTP resource: {Path}", httpPath.Path);

        // A missing Content-Length, as with chunked responses, makes this comparison false and the
        // whole body is read.
        if (response.Content.Headers.ContentLength > IExternalResourceLoader.LoadLimit)
        {
            throw new Exception($"Returned content length ({response.Content.Headers.ContentLength.Value.ToFileSizeString()}) " +
                                $"exceeds the limit ({ ((long)IExternalResourceLoader.LoadLimit).ToFileSizeString() })");
        }

        return await response.Content.ReadAsByteArrayAsync();
    }

    public async Task LoadToCache(RentedChunkBuffer rentedChunkBuffer, HttpPath httpPath, long position, long length, int maxDegreeOfParallelism)
    {
        var startTimestamp = Timestamp.Current;

        using var httpClient = _httpClientFactory.CreateClient();
        using var request = new HttpRequestMessage(HttpMethod.Get, httpPath.Path);

        request.Headers.Range = new RangeHeaderValue(position, position + length - 1);
        using var response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
        response.EnsureSuccessStatusCode();
        // At a non-zero position a 200 reply would carry the body from byte 0 and fill the buffer
        // with the wrong bytes, so only 206 is accepted; at position 0 a full 200 body still lines
        // up.
        if (position != 0 && response.StatusCode != System.Net.HttpStatusCode.PartialContent)
            throw new Exception($"Server did not honour the requested range (status {(int)response.StatusCode})");

        _logger.LogTrace("Loading HTTP resource: {Path}, position: {Position}, length: {Length}", httpPath.Path, position, length);

        await using var responseContent = await response.Content.ReadAsStreamAsync();
        var totalBytesRead = 0;
        var lastElapsed = TimeSpan.Zero;

        int bytesRead;
        do
        {
            // Bytes land at the buffer's start plus what has been read; the count shrinks as bytes
            // arrive, so at most length bytes are copied, and once it reaches 0 ReadAsync returns
            // 0 and the loop ends, as it does at end of stream.
            bytesRead = await responseContent.ReadAsync(rentedChunkBuffer.Buffer, totalBytesRead, (int)(length - totalBytesRead));
            totalBytesRead += bytesRead;
            rentedChunkBuffer.Advance(bytesRead);

            var elapsed = startTimestamp.Elapsed;
            // The bytesRead == 0 case forces one last progress line after the final read.
            if ((elapsed - lastElapsed > TimeSpan.FromSeconds(2.5)) || bytesRead == 0)
            {
                _logger.LogTrace("Loading HTTP resource: {Path}, position: {Position}, length: {Length}, {Percent:F2}%, {DownloadSpeed:F2} MB/s, {Elapsed}",
                    httpPath.Path, position, length, totalBytesRead * 100.0 / length, totalBytesRead / elapsed.TotalSeconds / (1024.0 * 1024.0), elapsed);
                lastElapsed = elapsed;
            }
        } while (bytesRead != 0);
    }

    public long GetLength(HttpPath httpPath)
    {
        using var httpClient = _httpClientFactory.CreateClient();
        using var request = new HttpRequestMessage(HttpMethod.Get, httpPath.Path);

        // Bytes 0-1 are requested inclusively; a 206 reply's Content-Range such as bytes 0-1/5000
        // yields 5000, while a server ignoring the range replies 200 with the full size in
        // Content-Length.
        request.Headers.Range = new RangeHeaderValue(0, 1);
        using var response = httpClient.Send(request);
        response.EnsureSuccessStatusCode();

        return response.Content.Headers.ContentRange?.Length ?? response.Content.Headers.ContentLength ??
            throw new Exception("Content-Range header expected to have a value");
    }

    public bool Exists(HttpPath httpPath)
    {
        using var httpClient = _httpClientFactory.CreateClient();
        using var request = new HttpRequestMessage(HttpMethod.Get, httpPath.Path);

        request.Headers.Range = new RangeHeaderValue(0, 1);
        using var response = httpClient.Send(request);

        // Any non-success status, such as 404, counts as absent; connection failures still throw
        // from Send.
        return response.IsSuccessStatusCode;
    }
}
