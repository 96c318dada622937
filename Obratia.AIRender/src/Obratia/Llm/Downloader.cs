/*
 * Downloads a model file over HTTP into a ".partial" file next to its target, and uses a
 * ".lockfile" to coordinate with other downloaders. The lockfile holds the machine name, the
 * process id and appended whole-number progress percentages. Download first clears what a dead
 * downloader left behind. It then either creates the lockfile exclusively and streams the body
 * through HttpClientDownloadWithProgress, which hashes the bytes and appends progress, or waits
 * for the holder's lockfile to disappear and validates the result. A finished partial replaces the
 * target only after VerifyDownload passes, while Validate and GetProgressForModelAndPath read the
 * same lockfile and files for other callers.
 */
#nullable enable
using System;
using System.Buffers;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Serilog;

namespace Obratia.Llm;

public class Downloader
{
    /// <summary>
    /// Created on first use and shared by every download and .sha256 fetch unless the test override
    /// is set.
    /// </summary>
    private static readonly Lazy<HttpClient> httpClient = new(() => new HttpClient());

    /// <summary>
    /// Test seam: when non-null, replaces the shared downloader HttpClient used for
    /// both the content download and the CDN .sha256 companion fetch.
    /// </summary>
    internal static HttpClient? HttpClientOverrideForTesting { get; set; }

    private static HttpClient Http => HttpClientOverrideForTesting ?? httpClient.Value;

    /// <summary>
    /// Returned by ReadProgressFromLockfile when a same-machine lockfile names a process that is no
    /// longer running. It is distinct from -1 (nothing readable) and from any percentage.
    /// </summary>
    private static readonly int StaleLockfile = -100;

    /// <summary>
    /// Bounds a CDN .sha256 metadata fetch.
    /// </summary>
    private static readonly TimeSpan MetadataTimeout = TimeSpan.FromSeconds(15);

    /// <summary>
    /// Sha256 is uppercase hex from Convert.ToHexString, and ContentLength is null when the
    /// response carried no Content-Length header.
    /// </summary>
    internal record DownloadResult(long BytesWritten, long? ContentLength, string Sha256);

    /// <summary>
    /// Download writes only to this path and moves it onto the target only after verification.
    /// </summary>
    internal static string PartialPath(string absolutePath) => absolutePath + ".partial";

    /// <summary>
    /// Reading a dead owner's lockfile also deletes it, and in that case the abandoned partial and
    /// any target file with its .sha256 companion are removed so the next attempt starts fresh. A
    /// lockfile from another machine or from a live process is left in place.
    /// </summary>
    private static async Task DeleteStaleFiles(string lockFilePath, string absolutePath)
    {
        if (File.Exists(lockFilePath))
        {
            var lockFileValue = await ReadProgressFromLockfile(lockFilePath);
            if (lockFileValue == StaleLockfile)
            {
                TryDelete(PartialPath(absolutePath));

                if (File.Exists(absolutePath))
                {
                    Log.Warning($"Deleting stale download at: {absolutePath}");
                    DeleteModelFiles(absolutePath);
                }
            }
        }
    }

    public static async Task<bool> Download(ModelFile model, string absolutePath, CancellationToken token, Action<int?> Progress)
    {
        var url = model.Url;
        Log.Information("url: " + url);

        var lockFilePath = absolutePath + ".lockfile";

        // Must run before TryCreateLockfile: a dead owner's lockfile would otherwise send this
        // call down the waiting branch, which only validates instead of downloading again.
        await DeleteStaleFiles(lockFilePath, absolutePath);

        // FileMode.CreateNew makes creation atomic, so of two racing callers exactly one gets a
        // stream and the other gets null.
        var lockFile = TryCreateLockfile(lockFilePath);
        if (lockFile == null)
        {
            Log.Information("Lockfile " + lockFilePath + " exists and process is active. Waiting for the download to complete...");
            // The other downloader's result is checked here by size only, not re-hashed.
            await WaitForLockFileRelease(lockFilePath, token, Progress);
            return await Validate(absolutePath, model, token);
        }

        var partialPath = PartialPath(absolutePath);
        try
        {
            // Lockfile layout is the machine name, the pid, then one progress line per new
            // percentage starting with "0". Disposing the writer closes the handle, but the file
            // stays on disk until the finally block.
            using (var writer = new StreamWriter(lockFile))
            {
                await writer.WriteLineAsync(GetMachineId());
                await writer.WriteLineAsync(Process.GetCurrentProcess().Id.ToString());
                await writer.WriteLineAsync("0");
            }

            // The hash pinned in models.json takes precedence; the CDN's own
            // .sha256 companion is the fallback for models without a pinned hash.
            var expectedHash = NullIfEmpty(model.Hash) ?? await TryGetRemoteHashAsync(url, token);

            // The adapter truncates the double percentage, so 42.7 becomes 42, and it passes null
            // when the server sent no Content-Length.
            var result = await DownloadWithProgress.ExecuteAsync(Http, url, partialPath,
                lockFilePath, (size, downloaded, progress) => Progress((int?)progress), token);

            if (!VerifyDownload(model, absolutePath, result, expectedHash))
            {
                return false; // partial is deleted in finally
            }

            // Removes the old target and its .sha256 companion, so a companion written for earlier
            // bytes is not left next to the new file.
            DeleteModelFiles(absolutePath);
            File.Move(partialPath, absolutePath, overwrite: true);
            return true;
        }
        catch (Exception e)
        {
            // Cancellation and HTTP errors alike reach the caller as a plain Exception, with the
            // original kept as InnerException.
            throw new Exception($"Download failed for {url} -> {absolutePath}: {e.Message}", e);
        }
        finally
        {
            // Also runs after success, when the partial has already been moved and TryDelete finds
            // nothing. Deleting the lockfile last is what releases any waiters.
            TryDelete(partialPath);
            lockFile.Dispose();
            if (File.Exists(lockFilePath)) File.Delete(lockFilePath);
        }
    }

    private static FileStream? TryCreateLockfile(string lockFilePath)
    {
        try
        {
            return new FileStream(lockFilePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite);
        }
        catch (IOException) when (File.Exists(lockFilePath))
        {
            return null;
        }
    }

    /// <summary>
    /// Pure integrity decision: verifies transferred bytes against the live
    /// Content-Length, the models.json size and the expected hash, each when known.
    /// With neither Content-Length nor a known size/hash, the download is accepted
    /// (logged).
    /// </summary>
    internal static bool VerifyDownload(ModelFile model, string absolutePath, DownloadResult result, string? expectedHash)
    {
        // Checks run in order and the first mismatch returns false; for example, a Content-Length
        // of 1000 with 998 bytes written fails here.
        if (result.ContentLength.HasValue && result.BytesWritten != result.ContentLength.Value)
        {
            Log.Error($"path: {absolutePath} expected size (Content-Length): {result.ContentLength} actual: {result.BytesWritten}");
            return false;
        }

        // A Size of zero or less means the model entry gives no size, so this check is skipped.
        if (model.Size > 0 && result.BytesWritten != model.Size)
        {
            Log.Error($"path: {absolutePath} expected size (models.json): {model.Size} actual: {result.BytesWritten}");
            return false;
        }

        // Case is ignored because Sha256 is uppercase hex while the expected hash may be in either
        // case.
        if (expectedHash is not null &&
            !result.Sha256.Equals(expectedHash, StringComparison.InvariantCultureIgnoreCase))
        {
            Log.Error($"path: {absolutePath} expected hash: {expectedHash} actual: {result.Sha256}");
            return false;
        }

        // Only a warning: the result is still true.
        if (expectedHash is null && !result.ContentLength.HasValue && model.Size <= 0)
        {
            Log.Warning("No sha256 or size known for {name}; accepting unverified download {path}",
                model.Name, absolutePath);
        }

        return true;
    }

    /// <summary>
    /// Returns false when the target is missing. On a size mismatch it deletes the file and its
    /// companion so the next Download starts over. When Size is unknown, any existing file is
    /// accepted.
    /// </summary>
    public static async Task<bool> Validate(string absolutePath, ModelFile model, CancellationToken token)
    {
        var lockFilePath = absolutePath + ".lockfile";

        await DeleteStaleFiles(lockFilePath, absolutePath);

        if (File.Exists(lockFilePath))
        {
            Log.Information("Lockfile " + lockFilePath + " exists. Waiting for the download to complete prior to validation...");
            // No progress callback is passed here; the wait can throw TimeoutException after 30
            // minutes without progress.
            await WaitForLockFileRelease(lockFilePath, token);
        }

        if (!File.Exists(absolutePath))
        {
            return false;
        }

        // Size-only validation: no re-hash of a large artifact on every startup.
        // An incomplete transfer is caught here by the size cross-check.
        var fi = new FileInfo(absolutePath);
        if (model.Size > 0 && fi.Length != model.Size)
        {
            Log.Error($"path: {absolutePath} expected size (models.json): {model.Size} actual: {fi.Length}; deleting for re-download");
            DeleteModelFiles(absolutePath);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Deletes an artifact file and its CDN <c>.sha256</c> companion (best-effort), so
    /// a stale companion from a prior version can never be mistaken for the current
    /// file's published hash.
    /// </summary>
    internal static void DeleteModelFiles(string absolutePath)
    {
        TryDelete(absolutePath);
        TryDelete(absolutePath + ".sha256");
    }

    /// <summary>
    /// An empty pinned hash is treated like a missing one, so Download falls back to the CDN
    /// companion.
    /// </summary>
    private static string? NullIfEmpty(string? s) => string.IsNullOrEmpty(s) ? null : s;

    /// <summary>
    /// Failures are only logged, and the caller carries on.
    /// </summary>
    private static void TryDelete(string path)
    {
        try
        {
            if (File.Exists(path)) File.Delete(path);
        }
        catch (Exception e)
        {
            Log.Warning("Failed to delete {path}: {message}", path, e.Message);
        }
    }

    /// <summary>
    /// Fetches the CDN-published hex SHA-256 for a model artifact by GETing the
    /// <c>.sha256</c> companion next to the download URL. Returns null when no
    /// companion is published (404), the fetch fails, times out, is cancelled, or
    /// the body is not a valid hash; callers then verify the download by size alone.
    /// </summary>
    internal static async Task<string?> TryGetRemoteHashAsync(string url, CancellationToken token)
    {
        if (string.IsNullOrEmpty(url)) return null;

        // For example, ".../model.gguf" becomes ".../model.gguf.sha256".
        var sha256Url = url + ".sha256";
        try
        {
            // Either caller cancellation or the 15-second limit cancels the request, and both end
            // in the catch block returning null.
            using var cts = CancellationTokenSource.CreateLinkedTokenSource(token);
            cts.CancelAfter(MetadataTimeout);

            // ResponseContentRead buffers the whole small body, so the timeout covers reading it
            // too.
            using var resp = await Http.GetAsync(sha256Url, HttpCompletionOption.ResponseContentRead, cts.Token);
            if (resp.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                Log.Debug("No .sha256 on CDN (404): {url}", sha256Url);
                return null;
            }
            if (!resp.IsSuccessStatusCode)
            {
                Log.Debug("Fetching {url} returned {status}", sha256Url, (int)resp.StatusCode);
                return null;
            }

            var body = await resp.Content.ReadAsStringAsync(cts.Token);
            var hex = ParseHashFromSha256File(body);
            if (!IsValidSha256Hex(hex))
            {
                Log.Debug("CDN .sha256 {url} was empty/unparseable; treating as missing", sha256Url);
                return null;
            }

            return hex;
        }
        catch (Exception e)
        {
            Log.Debug("Could not fetch {url}: {message}", sha256Url, e.Message);
            return null;
        }
    }

    internal static string ParseHashFromSha256File(string content)
    {
        // Takes the first whitespace-separated token, so both a bare hash and "hash  filename"
        // lines work. Blank content yields "", which IsValidSha256Hex rejects.
        var firstToken = content.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
        return firstToken ?? string.Empty;
    }

    internal static bool IsValidSha256Hex(string? hash)
    {
        // A SHA-256 digest is 32 bytes, which is 64 hex characters in either case.
        if (hash is null || hash.Length != 64) return false;
        foreach (var c in hash)
        {
            var isHex = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
            if (!isHex) return false;
        }

        return true;
    }

    /// <summary>
    /// Polls once a second until the lockfile is gone. The 30-minute timer restarts whenever
    /// progress rises, so a slow but advancing download never times out. Readings of -1 or -100
    /// never exceed lastProgress, which starts at 0, so they are ignored. Cancellation either
    /// breaks the loop or makes Task.Delay throw.
    /// </summary>
    public static async Task WaitForLockFileRelease(string lockFilePath, CancellationToken token, Action<int?>? progressCallback = null )
    {
        TimeSpan timeout = TimeSpan.FromMinutes(30);
        Stopwatch stopwatch = Stopwatch.StartNew();
        int lastProgress = 0;

        while (File.Exists(lockFilePath))
        {
            try
            {
                // This read can delete a stale lockfile, which ends the loop on its next check.
                int progress = await ReadProgressFromLockfile(lockFilePath);
                if (progress > lastProgress)
                {
                    stopwatch.Restart();
                    lastProgress = progress;
                    progressCallback?.Invoke(progress);
                }
            }
            catch (Exception ex)
            {
                Log.Warning("Failed to read progress from lockfile: " + ex.Message);
            }

            // Checked before cancellation, so an expired timer throws even when cancellation was
            // also requested.
            if (stopwatch.Elapsed > timeout)
            {
                throw new TimeoutException($"Lockfile {lockFilePath} had no progress for {timeout.TotalMinutes} minutes.");
            }

            if (token.IsCancellationRequested)
            {
                break;
            }

            Log.Information($"Waiting for lockfile {lockFilePath} to be released... Current progress: {lastProgress}%");
            await Task.Delay(1000, token);
        }
    }

    /// <summary>
    /// Returns the model's overall download percentage, 0 to 100, across all its files. Empty
    /// arguments, an unknown model or a model with no files count as 100. Per file, lockfile
    /// progress is used (negative values become 0), an existing file counts as 100 without a size
    /// check, and anything else counts as 0.
    /// </summary>
    public static async Task<int> GetProgressForModelAndPath(string model, string modelPath)
    {
        if (string.IsNullOrEmpty(model) || string.IsNullOrEmpty(modelPath))
            return 100;

        var modelInfo = GgmlModelInfo.GetModel(model);
        if (modelInfo == null)
            return 100;

        var modelFiles = modelInfo.Files;
        if (modelFiles.Length == 0)
            return 100;

        bool allSizesKnown = modelFiles.All(f => f.Size > 0);
        double weightedProgressSum = 0;
        long totalSize = 0;
        double progressSum = 0;

        foreach (var modelFile in modelFiles)
        {
            var fileName = GgmlModelInfo.GetFileName(modelFile);
            var absolutePath = Path.Join(modelPath, fileName);
            var lockFilePath = absolutePath + ".lockfile";

            int progress;
            if (File.Exists(lockFilePath))
            {
                // May delete a stale lockfile as a side effect; the -100 it then returns is
                // clamped to 0.
                var lockfileProgress = await Downloader.ReadProgressFromLockfile(lockFilePath);
                progress = lockfileProgress > 0 ? lockfileProgress : 0;
            }
            else if (File.Exists(absolutePath))
            {
                progress = 100;
            }
            else
            {
                progress = 0;
            }

            progressSum += progress;
            // Weighting applies only when every size is known. For example, a 3 GB file at 50% and
            // a 1 GB file at 100% give 250/4, which is 62, whereas the plain average gives 75.
            if (allSizesKnown)
            {
                weightedProgressSum += progress * modelFile.Size;
                totalSize += modelFile.Size;
            }
        }

        if (allSizesKnown && totalSize > 0)
            return (int)(weightedProgressSum / totalSize);

        // 降级方案：如果缺失文件大小，回退到原始的单文件算术平均
        return (int)(progressSum / modelFiles.Length);
    }

    /// <summary>
    /// Returns the integer on the lockfile's last line, -1 when the file is missing, unparseable or
    /// unreadable, and StaleLockfile, after deleting the file, when its pid is not running on this
    /// machine. Another machine's pid cannot be checked here, so its lockfile is never judged
    /// stale.
    /// </summary>
    public static async Task<int> ReadProgressFromLockfile(string lockFilePath)
    {
        if (File.Exists(lockFilePath))
        {
            try
            {
                using var fileStream = new FileStream(lockFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                using var reader = new StreamReader(fileStream);
                string? machineIdLine = await reader.ReadLineAsync();
                string? pidLine = await reader.ReadLineAsync();

                if (!string.IsNullOrEmpty(machineIdLine) && !string.IsNullOrEmpty(pidLine) && int.TryParse(pidLine, out int pid))
                {
                    if (machineIdLine == GetMachineId())
                    {
                        var process = Process.GetProcesses().Any(x => x.Id == pid);
                        if (!process)
                        {
                            Log.Warning("Process with PID {pid} is not running. Deleting stale lockfile: {lockFilePath}", pid, lockFilePath);
                            // This reader's own handle is closed first so that it does not block
                            // the delete.
                            fileStream.Close();
                            try { File.Delete(lockFilePath); } catch (Exception ex) { Log.Error(ex, "Failed to delete stale lockfile {lockFilePath}: {message}", lockFilePath, ex.Message); }
                            return StaleLockfile;
                        }
                    }
                    else
                    {
                        Log.Information("Lockfile {lockFilePath} belongs to machine {machineIdLine}", lockFilePath, machineIdLine);
                    }
                }

                // Scans backward for the newline before the last line, skipping a newline in the
                // final byte. For "M\n123\n45\n" (9 bytes), byte 8 is skipped and byte 5 breaks
                // the loop, leaving the position at 6, so "45" is read.
                fileStream.Seek(0, SeekOrigin.End);
                long length = fileStream.Length;
                for (long pos = length - 1; pos >= 0; pos--)
                {
                    fileStream.Seek(pos, SeekOrigin.Begin);
                    int b = fileStream.ReadByte();
                    if (b == '\n')
                    {
                        // skip trailing newlines
                        if (pos == length - 1) continue;
                        break;
                    }
                }

                // The reader buffered ahead while reading the first two lines; without discarding
                // that buffer, the next read would return stale text instead of reading from the
                // new position.
                reader.DiscardBufferedData();
                string? lastLine = await reader.ReadLineAsync();
                if (lastLine != null && int.TryParse(lastLine, out int progress))
                {
                    return progress;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Failed to read progress from lockfile: " + ex.Message);
            }
        }

        return -1;
    }

    /// <summary>
    /// Lockfiles whose first line holds a different machine name are never checked for a dead
    /// process.
    /// </summary>
    private static string GetMachineId()
    {
        return Environment.MachineName;
    }

    /// <summary>
    /// progressPercentage is null when the total size is unknown.
    /// </summary>
    public delegate void DownloadProgressHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage);

    /// <summary>
    /// Subscribes the handler only for one download and removes it even when the download throws.
    /// </summary>
    public static class DownloadWithProgress
    {
        internal static async Task<DownloadResult> ExecuteAsync(
            HttpClient httpClient,
            string downloadPath,
            string destinationPath,
            string lockFilePath,
            DownloadProgressHandler progress,
            CancellationToken token,
            Func<HttpRequestMessage>? requestMessageBuilder = null)
        {
            // The default builder creates a GET for the URL, and it is invoked once per
            // StartDownload.
            requestMessageBuilder ??= GetDefaultRequestBuilder(downloadPath);

            var download = new HttpClientDownloadWithProgress(httpClient, destinationPath, requestMessageBuilder);
            download.ProgressChanged += progress;
            try
            {
                return await download.StartDownload(lockFilePath, token);
            }
            finally
            {
                download.ProgressChanged -= progress;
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

        private int _bufferSize = 8192;
        /// <summary>
        /// Highest percentage appended so far. Starting at 0 avoids repeating the header's "0" and
        /// limits the lockfile to one line per whole percentage.
        /// </summary>
        private int _lastWrittenProgress = 0;

        public event DownloadProgressHandler? ProgressChanged;

        public HttpClientDownloadWithProgress(
            HttpClient httpClient,
            string destinationFilePath,
            Func<HttpRequestMessage> requestMessageBuilder)
        {
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            _destinationFilePath = destinationFilePath ?? throw new ArgumentNullException(nameof(destinationFilePath));
            _requestMessageBuilder =
                requestMessageBuilder ?? throw new ArgumentNullException(nameof(requestMessageBuilder));
        }

        /// <summary>
        /// ResponseHeadersRead streams the body instead of buffering a whole model in memory.
        /// HttpRequestException, including one from a non-success status, is rethrown with a
        /// connection hint.
        /// </summary>
        public async Task<DownloadResult> StartDownload(string lockFilePath, CancellationToken token)
        {
            using var requestMessage = _requestMessageBuilder();

            try
            {
                using var response =
                    await _httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead, token);
                return await DownloadAsync(lockFilePath, response, token);
            }
            catch (HttpRequestException e)
            {
                throw new Exception("Failed to Download Model: " + e.Message + ". Please check your internet connection and try again.", e);
            }
        }


        private async Task<DownloadResult> DownloadAsync(
            string lockFilePath,
            HttpResponseMessage response,
            CancellationToken token)
        {
            response.EnsureSuccessStatusCode();

            // Null for a response without Content-Length; then no percentages or lockfile progress
            // are produced, and VerifyDownload skips the length check.
            long? totalBytes = response.Content.Headers.ContentLength;
            using var contentStream = await response.Content.ReadAsStreamAsync(token);
            return await ProcessContentStream(totalBytes, contentStream, lockFilePath, token);
        }

        private async Task<DownloadResult> ProcessContentStream(long? totalDownloadSize, Stream contentStream,
            string lockFilePath, CancellationToken token)
        {
            long totalBytesRead = 0L;
            long readCount = 0L;
            // The pool may return a larger array than requested, so reads use buffer.Length.
            var buffer = ArrayPool<byte>.Shared.Rent(_bufferSize);
            var isMoreToRead = true;
            using var sha256 = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);

            try
            {
                // FileMode.Create truncates any earlier partial, so every attempt restarts from
                // byte zero.
                await using var fileStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write,
                    FileShare.None, _bufferSize, useAsync: true);
                do
                {
                    var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, token);
                    if (bytesRead == 0)
                    {
                        isMoreToRead = false;
                        // A final report is made at end of stream because intermediate reports
                        // happen only every 100 reads.
                        ReportProgress(totalDownloadSize, totalBytesRead, lockFilePath);
                        continue;
                    }

                    await fileStream.WriteAsync(buffer, 0, bytesRead, token);
                    sha256.AppendData(buffer, 0, bytesRead);

                    totalBytesRead += bytesRead;
                    readCount += 1;

                    // Throttles both callbacks and lockfile writes to once per 100 reads, whatever
                    // size each read returned.
                    if (readCount % 100 == 0)
                        ReportProgress(totalDownloadSize, totalBytesRead, lockFilePath);
                } while (isMoreToRead);
            }
            finally
            {
                ArrayPool<byte>.Shared.Return(buffer);
            }

            // The hash covers exactly the bytes written to the partial file.
            return new DownloadResult(totalBytesRead, totalDownloadSize,
                Convert.ToHexString(sha256.GetHashAndReset()));
        }

        private void ReportProgress(long? totalDownloadSize, long totalBytesRead, string lockFilePath)
        {
            double? progressPercentage = null;
            if (totalDownloadSize.HasValue)
                progressPercentage = Math.Round((double)totalBytesRead / totalDownloadSize.Value * 100, 2);

            ProgressChanged?.Invoke(totalDownloadSize, totalBytesRead, progressPercentage);

            if (progressPercentage.HasValue)
            {
                // Truncation means 99.99 is recorded as 99, so 100 is written only when every byte
                // has arrived.
                int currentProgress = (int)progressPercentage.Value;
                if (currentProgress > _lastWrittenProgress)
                {
                    try
                    {
                        // Opening, appending and closing on each report lets readers with
                        // FileShare.ReadWrite see each value. A failure is only logged, and the
                        // download continues.
                        using (var stream = new FileStream(lockFilePath, FileMode.Append, FileAccess.Write,
                            FileShare.ReadWrite))
                        using (var writer = new StreamWriter(stream))
                        {
                            writer.WriteLine(currentProgress);
                        }
                        _lastWrittenProgress = currentProgress;
                    }
                    catch (Exception e)
                    {
                        Log.Error("Failed to write progress to lockfile: " + e.Message);
                    }
                }
            }
        }
    }
}
