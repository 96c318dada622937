/*
 * Downloads a Whisper GGML model file for a given model type and checks it by byte size. Download
 * builds the URL from the base address and the type's file name and removes any file already at
 * the target path. It then calls DownloadWithProgress.ExecuteAsync, which wraps an
 * HttpClientDownloadWithProgress that streams the response body into the file and raises
 * ProgressChanged; Download turns those events into whole-number percentages for its caller. When
 * the stream ends, Validate compares the file length with a fixed expected size and deletes the
 * file on a mismatch.
 */
using System;
using System.Buffers;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Whisper.net.Ggml;
using static Obratia.Stanza.SttRunner.Downloader.DownloadWithProgress;

namespace Obratia.Stanza.SttRunner;

internal class Downloader
{
    /// <summary>
    /// One HttpClient is created on first use and shared by every download in the process.
    /// </summary>
    private static readonly Lazy<HttpClient> httpClient = new(() => new HttpClient());

    private static readonly string baseURL = "https://downloads.example/download-files/ggml";

    /// <summary>
    /// totalFileSize and progressPercentage are null when the response has no Content-Length;
    /// totalBytesDownloaded is the count of bytes written so far.
    /// </summary>
    public delegate void DownloadProgressHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage);

    /// <summary>
    /// Returns true only when the finished file exists and has the expected size for modelType; an
    /// unknown modelType throws ArgumentOutOfRangeException in GetModelName before any network
    /// access.
    /// </summary>
    public static async Task<bool> Download(GgmlType modelType, string path, CancellationToken token, Action<int?> Progress)
    {
        string url = baseURL + "/" + GetModelName(modelType) + ".bin";
        Console.WriteLine("url: " + url);

        // Any earlier file at path is removed first, so an old partial or bad file cannot be
        // mistaken for the new download.
        if (File.Exists(path))
        {
            Console.WriteLine("deleting bad model file " + path);
            File.Delete(path);
        }

        await ExecuteAsync(httpClient.Value, url, path, (size, downloaded, progress) =>
        {
            // The percentage is truncated, not rounded: 45.67 becomes 45, and null stays null when
            // the size is unknown.
            Progress(progress == null ? null : (int)progress);
        }, token);

        // The byte length is the only integrity check made on the downloaded file.
        return Validate(path, modelType);
    }

    /// <summary>
    /// Can be used alone to check an existing model file; when the length differs from the expected
    /// size, the file is deleted, so a false result for a file that was present also removes it.
    /// </summary>
    public static bool Validate(string path, GgmlType modelType)
    {
        if (!File.Exists(path))
        {
            return false;
        }

        long expectedSize = GetExpectedSize(modelType);
        FileInfo fi = new(path);
        long actualSize = fi.Length;

        if (expectedSize != actualSize)
        {
            Console.Error.WriteLine($"path: {path} expected: {expectedSize} actual: {actualSize}");
            File.Delete(path);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Exact byte length of each model file, where LargeV1 and LargeV2 share one value; any other
    /// type throws ArgumentOutOfRangeException.
    /// </summary>
    private static long GetExpectedSize(GgmlType modelType)
    {
        return modelType switch
        {
            GgmlType.Tiny => 77691713,
            GgmlType.Base => 147951465,
            GgmlType.Small => 487601967,
            GgmlType.Medium => 1533763059,
            GgmlType.LargeV1 => 3094623691,
            GgmlType.LargeV2 => 3094623691,
            GgmlType.LargeV3 => 3095033483,
            _ => throw new ArgumentOutOfRangeException(nameof(modelType), modelType, null)
        };
    }

    /// <summary>
    /// File stem appended to the base URL; LargeV1 maps to the plain large name.
    /// </summary>
    private static string GetModelName(GgmlType type)
    {
        return type switch
        {
            GgmlType.Tiny => "ggml-tiny",
            GgmlType.Base => "ggml-base",
            GgmlType.Small => "ggml-small",
            GgmlType.Medium => "ggml-medium",
            GgmlType.LargeV1 => "ggml-large",
            GgmlType.LargeV2 => "ggml-largev2",
            GgmlType.LargeV3 => "ggml-largev3",
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
        };
    }

    #region Helper functions

    public static class DownloadWithProgress
    {
        public static async Task ExecuteAsync(
            HttpClient httpClient,
            string downloadPath,
            string destinationPath,
            DownloadProgressHandler progress,
            CancellationToken token,
            Func<HttpRequestMessage>? requestMessageBuilder = null)
        {
            // Without a caller-supplied builder, a plain GET for the URL is used; a factory yields
            // a fresh message on each call, since one HttpRequestMessage cannot be sent twice.
            if (requestMessageBuilder == null)
            {
                requestMessageBuilder = GetDefaultRequestBuilder(downloadPath);
            }

            HttpClientDownloadWithProgress download = new(httpClient, destinationPath, requestMessageBuilder);

            // The handler is attached only for this download and detached once StartDownload
            // completes.
            download.ProgressChanged += progress;
            await download.StartDownload(token);
            download.ProgressChanged -= progress;

            if (token.IsCancellationRequested && File.Exists(downloadPath))
            {
                try
                {
                    File.Delete(downloadPath);
                    Console.WriteLine("deleted cancelled partial download");
                }
                catch (Exception) { }
            }
        }

        private static Func<HttpRequestMessage> GetDefaultRequestBuilder(string downloadPath)
        {
            return () => new HttpRequestMessage(HttpMethod.Get, downloadPath);
        }
    }

    internal class HttpClientDownloadWithProgress
    {
        private readonly HttpClient _httpClient;
        private readonly string _destinationFilePath;
        private readonly Func<HttpRequestMessage> _requestMessageBuilder;

        /// <summary>
        /// Used both as the minimum size of the rented buffer and as the FileStream buffer size.
        /// </summary>
        private int _bufferSize = 8192;

        public event DownloadProgressHandler? ProgressChanged;

        public HttpClientDownloadWithProgress(HttpClient httpClient, string destinationFilePath, Func<HttpRequestMessage> requestMessageBuilder)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            _destinationFilePath = destinationFilePath ?? throw new ArgumentNullException(nameof(destinationFilePath));
            _requestMessageBuilder = requestMessageBuilder ?? throw new ArgumentNullException(nameof(requestMessageBuilder));
        }

        /// <summary>
        /// ResponseHeadersRead lets SendAsync return once the headers arrive, so the body is
        /// streamed to disk instead of buffered in memory; the request and response are disposed
        /// after DownloadAsync finishes.
        /// </summary>
        public async Task StartDownload(CancellationToken token)
        {
            using HttpRequestMessage requestMessage = _requestMessageBuilder();
            using HttpResponseMessage response = await _httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, token);
            await DownloadAsync(response, token);
        }

        private async Task DownloadAsync(HttpResponseMessage response, CancellationToken token)
        {
            // A non-success status throws HttpRequestException here, before the destination file
            // is opened, so no empty file is created.
            response.EnsureSuccessStatusCode();

            var totalBytes = response.Content.Headers.ContentLength;

            using var contentStream = await response.Content.ReadAsStreamAsync(token);
            await ProcessContentStream(totalBytes, contentStream, token);
        }

        private async Task ProcessContentStream(long? totalDownloadSize, Stream contentStream, CancellationToken token)
        {
            long totalBytesRead = 0L;
            long readCount = 0L;
            // Rent may return an array longer than 8192 bytes; reads use buffer.Length, so the
            // whole array is available to each read.
            var buffer = ArrayPool<byte>.Shared.Rent(_bufferSize);
            var isMoreToRead = true;

            // FileMode.Create truncates any existing file, and the final true enables asynchronous
            // I/O.
            using (var fileStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None, _bufferSize, true))
            {
                do
                {
                    var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, token);
                    // A zero-byte read marks the end of the stream. One last report then carries
                    // the complete total, and continue jumps to the while test, which now ends the
                    // loop.
                    if (bytesRead == 0)
                    {
                        isMoreToRead = false;
                        ReportProgress(totalDownloadSize, totalBytesRead);
                        continue;
                    }

                    await fileStream.WriteAsync(buffer, 0, bytesRead, token);

                    totalBytesRead += bytesRead;
                    // Reads can return fewer bytes than the buffer holds, so 100 reads cover at
                    // most, not exactly, 100 full buffers.
                    readCount++;

                    // Report progress every 100 reads
                    if (readCount % 100 == 0)
                        ReportProgress(totalDownloadSize, totalBytesRead);
                } while (isMoreToRead);
            }

            ArrayPool<byte>.Shared.Return(buffer);
        }

        /// <summary>
        /// Rounds to two decimals: 1,234 of 10,000 bytes gives 12.34; without a known total the
        /// percentage stays null.
        /// </summary>
        private void ReportProgress(long? totalDownloadSize, long totalBytesRead)
        {
            double? progressPercentage = null;
            if (totalDownloadSize.HasValue)
                progressPercentage = Math.Round((double)totalBytesRead / totalDownloadSize.Value * 100, 2);

            ProgressChanged?.Invoke(totalDownloadSize, totalBytesRead, progressPercentage);
        }
    }

    #endregion
}
