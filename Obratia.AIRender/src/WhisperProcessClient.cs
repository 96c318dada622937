/*
 * Runs a speech-to-text server as a child process and talks to it over localhost HTTP.
 * EnsureLoaded finds a free loopback port and starts the ts-stt-server executable from the
 * assembly's directory on that port. It pins the child to one GPU through CUDA environment
 * variables, polls the root URL for readiness and then posts the configuration. ProcessAsync calls
 * EnsureLoaded first, then posts base64 audio to /process, reads newline-delimited JSON results
 * and yields them only once an attempt has fully succeeded. HandleSuccess and HandleFailure share
 * a consecutive-failure counter that throws at the threshold, attaching the child's recent output
 * that CaptureOutputLine keeps in a bounded, locked queue.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Serilog;
using Whisper.net;

/// <summary>
/// One line of the /process response stream; a non-empty Error aborts the whole request, and lines
/// whose Data is null are skipped.
/// </summary>
public record WhisperResult(SegmentData? Data, string? Error);

public class WhisperProcessClient(Configuration configuration, string fullModelPath, int gpuDevice) : ISttClient, IDisposable
{
    /// <summary>
    /// Strips the child's own log prefix (three two-digit groups, a time, then a bracketed number
    /// and three capital letters) so each line can be re-tagged with the child pid instead.
    /// </summary>
    private static readonly Regex ChildLogPrefix = new(
        @"^\d{2}-\d{2}-\d{2} \d{2}:\d{2}:\d{2} \[\d+ [A-Z]{3}\] ",
        RegexOptions.Compiled);
    /// <summary>
    /// Static, so one client is shared by every instance; the 30-minute timeout applies to the
    /// readiness polls and configure call as well as /process.
    /// </summary>
    private static HttpClient _client = new()
    {
        Timeout = TimeSpan.FromMinutes(30)
    };
    private readonly Configuration _configuration = configuration;
    private readonly int _gpuDevice = gpuDevice;

    public int[]? GpuDevices
    {
        get
        {
            // Null until configure has succeeded, an empty array when the device index is -1,
            // otherwise the single configured index.
            return !_isLoaded ? null : _gpuDevice == -1 ? [] : [_gpuDevice];
        }
    }
    private readonly string _fullModelPath = fullModelPath;
    private long _totalProcessAttempts;
    private long _processRetryCount;
    /// <summary>
    /// Read through Interlocked so 64-bit values are read atomically from other threads while
    /// attempts are being counted.
    /// </summary>
    public long TotalProcessAttempts => Interlocked.Read(ref _totalProcessAttempts);
    public long ProcessRetryCount => Interlocked.Read(ref _processRetryCount);
    private string? _url;
    private Process? _process;
    // The child's pid for its output lines, which can still arrive after the process object is disposed.
    private int _childPid;
    private int _failures;
    private int _consecutiveFailures;
    private int _maxConsecutive;
    private const int MaxProcessAttempts = 2;
    /// <summary>
    /// Threshold checked by HandleFailure: reaching this many failures in a row, with no
    /// HandleSuccess in between, throws.
    /// </summary>
    private int MaxConsecutiveFailures = 3;

    private readonly object _recentOutputLock = new();
    private readonly Queue<string> _recentOutput = new();
    private int _recentOutputBytes;
    private const int MaxRecentOutputLines = 50;
    /// <summary>
    /// The byte budget is measured in string Length (UTF-16 chars); whichever limit is exceeded
    /// first triggers eviction.
    /// </summary>
    private const int MaxRecentOutputBytes = 16 * 1024;
    /// <summary>
    /// True only if a process exists, has not exited and has been configured; a nonzero exit code
    /// is logged on every call that sees it.
    /// </summary>
    public bool IsRunning()
    {
        if (_process?.HasExited == true && _process.ExitCode != 0)
        {
            Log.Warning("process failed with exit code {code}", _process.ExitCode);
        }
        return _process is not null && !_process.HasExited && _isLoaded;
    }

    private int _port;
    private bool _isLoaded;

    public async Task EnsureLoaded(CancellationToken token)
    {
        if (IsRunning())
        {
            return;
        }

        // Cleared before the restart so IsRunning and GpuDevices report not-loaded until a new
        // configure succeeds.
        _isLoaded = false;

        if (_process is not null && !_process.HasExited)
        {
            _process.Kill();
        }
        _process?.Dispose();

        // Binding to port 0 lets the OS choose a free loopback port; the listener is stopped right
        // after reading it so the child can bind the same port.
        TcpListener listener = CreateListener();

        try
        {
        _port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        // Set up the environment for the ts-stt-server process
        string extension = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
        var exePath = Path.Join(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), $"ts-stt-server{extension}");
        // The child gets the URL to listen on and this process's id as its owner.
        var args = $"--urls \"http://localhost:{_port}\" --owner {Environment.ProcessId}";
        _url = $"http://localhost:{_port}/";
        var pi = new ProcessStartInfo(exePath, args)
        {
            WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        _process = new Process() { StartInfo = pi };

        _process.StartInfo.EnvironmentVariables["CUDA_DEVICE_ORDER"] = "PCI_BUS_ID";
        // PCI_BUS_ID makes the device index follow PCI bus order; the index is passed as text, so
        // -1 becomes "-1".
        _process.StartInfo.EnvironmentVariables["CUDA_VISIBLE_DEVICES"] = $"{_gpuDevice}";

        // Cleared before the handlers are attached so the tail in a failure message holds only
        // this child's output.
        ResetRecentOutput();
        _process.OutputDataReceived += (_, e) => CaptureOutputLine("out", e.Data);
        _process.ErrorDataReceived += (_, e) => CaptureOutputLine("err", e.Data);

        if (!_process.Start() || _process.HasExited)
        {
            throw new Exception($"Failed to start ts-stt-server pid {_process.Id} port {_port}");
        }

        // Stored before reading starts so every captured line is tagged, even lines that arrive
        // after the Process object is disposed.
        _childPid = _process.Id;
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();

        Log.Information("started ts-stt-server {pid}", _childPid);

        // polling logic               
        var startTs = Stopwatch.GetTimestamp();
        var totalTime = TimeSpan.FromSeconds(30);
        // Polls once a second for up to 30 seconds; connection errors while the child boots are
        // swallowed. If no success arrives in time, the loop simply ends and configure is
        // attempted anyway.
        while (Stopwatch.GetElapsedTime(startTs) < totalTime)
        {
            if (_process.HasExited)
            {
                Log.Warning("stt process exited during readiness wait (exit code {code})", _process.ExitCode);
                // An early exit counts as a failure and triggers a full restart; the recursion
                // ends either on success or when HandleFailure throws at the third consecutive
                // failure.
                HandleFailure($"stt process exited with code {_process.ExitCode} before HTTP endpoint became ready");
                await EnsureLoaded(token);
                return;
            }

            try
            {
                var response = await _client.GetAsync(_url);
                if (response.IsSuccessStatusCode)
                {
                    break;
                }
            }
            catch (Exception)
            {
            }

            await Task.Delay(1000);
        }

        // The model path is made absolute because the child runs with the assembly directory as
        // its working directory.
        StartWhisperParams start = new(_configuration, Path.GetFullPath(_fullModelPath), 0);
        string configureFailureReason = "configure POST did not return success";
        try
        {
            // Only a success status marks the server loaded and resets the consecutive-failure
            // count.
            HttpResponseMessage startResponse = await _client.PostAsync(_url + "configure",
                JsonContent.Create(start), token);
            if (startResponse.IsSuccessStatusCode)
            {
                _isLoaded = true;
                HandleSuccess();
                return;
            }
            configureFailureReason = $"configure POST returned HTTP {(int)startResponse.StatusCode}";
        }
        catch (OperationCanceledException) when (token.IsCancellationRequested)
        {
            throw;
        }
        catch (Exception ex)
        {
            Log.Warning("stt process exception: {message}", ex.Message);
            configureFailureReason = "configure POST threw: " + ex.Message;
            if (_process.HasExited)
            {
                configureFailureReason += $" (child exited, code {_process.ExitCode})";
            }
        }
        // Every configure failure is counted and followed by another full restart attempt.
        HandleFailure(configureFailureReason);
        await EnsureLoaded(token);
        }
        finally
        {
            // Close it no matter what
            if (listener is not null)
            {
                // The listener was already stopped after reading the port; disposing here also
                // covers exceptions thrown before that.
                listener.Dispose();
            }
        }
    }

    /// <summary>
    /// Marks errors reported by the server itself, so they can be told apart from transport errors
    /// and are not retried.
    /// </summary>
    private sealed class SttApplicationException(string message) : Exception(message);
    /// <summary>
    /// Process the audio request on the already-loaded stt server.
    /// A failed request is retried; the segments are yielded once a
    /// request has completed.
    /// </summary>
    public async IAsyncEnumerable<SegmentData> ProcessAsync(byte[] floats, [EnumeratorCancellation] CancellationToken token)
    {
        await EnsureLoaded(token);

        // Request body is {"floats": "<base64>"}, built once and reused for every attempt.
        var input = new { floats = Convert.ToBase64String(floats) };

        // Buffered, not streamed, so a retry cannot emit segments twice.
        List<SegmentData>? results = null;
        Exception? lastFailure = null;

        // Up to two attempts; a cancelled token ends the loop early.
        for (int attempt = 0; attempt < MaxProcessAttempts && !token.IsCancellationRequested; attempt++)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, _url + "process")
            {
                Content = JsonContent.Create(input)
            };

            HttpResponseMessage? response = null;
            try
            {
                // Every attempt is counted and later attempts are also counted as retries; one
                // failure followed by a success gives 2 attempts and 1 retry.
                Interlocked.Increment(ref _totalProcessAttempts);
                if (attempt > 0)
                {
                    Interlocked.Increment(ref _processRetryCount);
                }
                // Headers-only completion lets the body be read as a stream, line by line.
                response = await _client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token);

                // A non-success status is turned into an exception so the generic handler counts
                // it as a failure and retries.
                if (response is null || !response.IsSuccessStatusCode)
                {
                    string status = response is null ? "no response" : $"HTTP {(int)response.StatusCode}";
                    response?.Dispose();
                    response = null;
                    throw new Exception($"ProcessAsync {status}");
                }

                List<SegmentData> attemptResults = [];
                using (response)
                using (Stream stream = await response.Content.ReadAsStreamAsync(token))
                using (StreamReader reader = new(stream))
                {
                    while (!reader.EndOfStream && !token.IsCancellationRequested)
                    {
                        string line = await reader.ReadLineAsync() ?? string.Empty;
                        if (string.IsNullOrWhiteSpace(line))
                        {
                            continue;
                        }
                        WhisperResult? subResult = JsonConvert.DeserializeObject<WhisperResult>(line);
                        if (!string.IsNullOrEmpty(subResult?.Error))
                        {
                            // The child reported an application error.
                            throw new SttApplicationException(subResult.Error);
                        }
                        if (subResult?.Data is not null)
                        {
                            attemptResults.Add(subResult.Data);
                        }
                    }
                }
                // The using block has already disposed the response; clearing it keeps the catch
                // below from disposing it again.
                response = null;
                HandleSuccess();
                results = attemptResults;
                break;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (SttApplicationException appEx)
            {
                // Server-reported stt application error: no point retrying
                // into it. Surface as reproducible.
                throw new SttReproducibleFailureException(
                    "stt /process server error: " + appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                response?.Dispose();
                lastFailure = ex;
                Log.Warning(ex, "stt /process attempt {n}/{max} failed: {message}",
                    attempt + 1, MaxProcessAttempts, ex.Message);
                HandleFailure("ProcessAsync threw: " + ex.Message);
            }
        }

        // Cancellation takes precedence over reporting that all attempts failed.
        token.ThrowIfCancellationRequested();

        if (results is null)
        {
            throw new SttReproducibleFailureException(
                $"stt /process failed every attempt ({MaxProcessAttempts}) — request is the culprit",
                lastFailure);
        }

        // Segments are yielded only after a whole attempt has succeeded, so callers never see a
        // partial or duplicated result.
        foreach (SegmentData result in results)
        {
            yield return result;
        }
    }

    public void Stop()
    {
        // Kills the child without disposing it; EnsureLoaded or Dispose does that.
        _process?.Kill();
    }

    private TcpListener CreateListener()
    {
        var l = new TcpListener(new IPEndPoint(IPAddress.Loopback, 0));
        l.Start();
        return l;
    }

    public void Dispose()
    {
        Stop();
        _process?.Dispose();
        // Logs the lifetime totals kept by HandleFailure.
        Log.Information("STT process total failures: {failures}, max consecutive: {maxConsecutive}", _failures, _maxConsecutive);
    }

    /// <summary>
    /// Resets only the consecutive count; the lifetime totals are kept.
    /// </summary>
    public void HandleSuccess()
    {
        _consecutiveFailures = 0;
    }

    /// <summary>
    /// Counts a failure and throws once the streak reaches the threshold, appending the context and
    /// the child's recent output; for example, failure, failure, success, failure does not throw,
    /// but a third failure in a row does.
    /// </summary>
    public void HandleFailure(string failureContext = "")
    {
        _failures++;
        _consecutiveFailures++;
        _maxConsecutive = Math.Max(_consecutiveFailures, _maxConsecutive);
        if (_consecutiveFailures >= MaxConsecutiveFailures)
        {
            var message = $"stt process exceeded max consecutive failure count ({_consecutiveFailures})";
            if (!string.IsNullOrEmpty(failureContext))
            {
                message += ". Last error: " + failureContext;
            }

            string recentOutput = GetRecentOutputTail();
            if (!string.IsNullOrEmpty(recentOutput))
            {
                message += "\nRecent stt output:\n" + recentOutput;
            }

            throw new Exception(message);
        }
    }

    private void ResetRecentOutput()
    {
        lock (_recentOutputLock)
        {
            _recentOutput.Clear();
            _recentOutputBytes = 0;
        }
    }

    private void CaptureOutputLine(string source, string? line)
    {
        if (string.IsNullOrEmpty(line))
        {
            return;
        }

        // Tags the line with the stored child pid after stripping the child's prefix, and logs it
        // before buffering.
        string trackedLine = $"[stt:{_childPid}] {ChildLogPrefix.Replace(line, string.Empty)}";
        Log.Information(trackedLine);

        lock (_recentOutputLock)
        {
            _recentOutput.Enqueue(trackedLine);
            _recentOutputBytes += trackedLine.Length;
            // Drops the oldest lines until both limits hold; with 50 short lines buffered, a 51st
            // line evicts the first.
            while ((_recentOutput.Count > MaxRecentOutputLines || _recentOutputBytes > MaxRecentOutputBytes)
                && _recentOutput.Count > 0)
            {
                _recentOutputBytes -= _recentOutput.Dequeue().Length;
            }
        }
    }

    private string GetRecentOutputTail()
    {
        lock (_recentOutputLock)
        {
            // The buffered lines are returned oldest first, one per line.
            return string.Join("\n", _recentOutput);
        }
    }
}
