using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Obratia.Llm;

/// <summary>
/// Owns one ts-llm-server child process, its watchdog and two HTTP clients. The port is picked
/// fresh on each launch, while the API key stays fixed for the life of this instance.
/// </summary>
public class LlamaServerProcessManager : ILlamaServerEndpoint, IDisposable
{
    private Process? _process = null;
    private Process? _watchdog = null;
    private int _port;
    private bool _useGpu;
    private int[] _gpuDevices;
    private int _gpuLayers;
    private string _modelPath;
    private string? _mmprojPath;
    private int _maxContext;
    private int _parallelSlots;
    private GgmlModelInfo _ggmlModel;
    private int _failures;
    private int _consecutiveFailures;
    private int _maxConsecutive;

    // Diagnostic capture: keep the first N stderr lines emitted by the process
    // (typically the backend load + CUDA init) plus a rolling tail of the last N
    // lines. Both sets are dumped to the log whenever the process exits non-zero
    // or a failure is declared, so you can see what actually went wrong instead
    // of the callers only seeing a connection-refused timeout.
    private const int LaunchLogLines = 500;
    private const int TailLogLines = 250;
    /// <summary>
    /// The list never grows past LaunchLogLines. The queue briefly holds TailLogLines + 1 items
    /// between Enqueue and Dequeue, hence the +1 capacity.
    /// </summary>
    private readonly List<string> _launchLog = new(LaunchLogLines + 1);
    private readonly Queue<string> _tailLog = new(TailLogLines + 1);
    private readonly object _logLock = new();

    private HttpClient _client;
    private HttpClient _healthClient;
    private long _connectionCount;
    private Guid? _apiKey;

    public HttpClient Client => _client;
    public string Url => $"http://127.0.0.1:{_port}/";
    public long ConnectionCount => Interlocked.Read(ref _connectionCount);
    public int ParallelSlots => _parallelSlots;
    private readonly SemaphoreSlim _processLock = new(1, 1);
    private int MaxConsecutiveFailures = 5;
    private TimeSpan ApiWaitTime = TimeSpan.FromSeconds(60);

    public LlmMetrics Metrics { get; } = new LlmMetrics();

    public LlamaServerProcessManager(bool useGpu, string fullModelPath, string? mmprojPath, int[] gpuDevices, int gpuLayers, int maxContext, GgmlModelInfo ggmlModel, int parallelSlots = 1)
    {
        _useGpu = useGpu;
        _gpuDevices = gpuDevices;
        _gpuLayers = gpuLayers;
        _modelPath = fullModelPath;
        _mmprojPath = mmprojPath;
        _maxContext = maxContext;
        // SocketsHttpHandler rejects MaxConnectionsPerServer below 1, so 0 or a negative slot
        // count is clamped to 1.
        _parallelSlots = parallelSlots < 1 ? 1 : parallelSlots;
        _ggmlModel = ggmlModel;
        // The same key is sent as the bearer token by both clients and passed to the server in its
        // launch arguments.
        _apiKey = Guid.NewGuid();

        _client = new HttpClient(new SocketsHttpHandler
        {
            PooledConnectionIdleTimeout = TimeSpan.FromSeconds(4),
            PooledConnectionLifetime = TimeSpan.FromMinutes(5),
            MaxConnectionsPerServer = _parallelSlots, // one connection per slot: each in-flight request burns a slot, more just queue
            ConnectCallback = async (ctx, ct) =>
            {
                // Counted before connecting, so failed connection attempts are included in the
                // total logged by Dispose.
                Interlocked.Increment(ref _connectionCount);
                var socket = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
                try
                {
                    await socket.ConnectAsync(ctx.DnsEndPoint, ct);
                    return new NetworkStream(socket, ownsSocket: true);
                }
                catch
                {
                    // The NetworkStream only owns the socket once it has been created, so a failed
                    // connect must dispose the socket here.
                    socket.Dispose();
                    throw;
                }
            }
        })
        {
            // Upper bound for a single generation; the server enforces its own n_predict cap.
            Timeout = TimeSpan.FromMinutes(30)
        };
        _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _apiKey.ToString());

        _healthClient = new HttpClient(new SocketsHttpHandler
        {
            PooledConnectionIdleTimeout = TimeSpan.FromSeconds(2),
            PooledConnectionLifetime = TimeSpan.FromMinutes(5),
            MaxConnectionsPerServer = 1
        })
        {
            Timeout = TimeSpan.FromSeconds(10)
        };
        _healthClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _apiKey.ToString());
        // Each probe opens and closes its own connection, and MaxConnectionsPerServer = 1 limits
        // probes to one at a time.
        _healthClient.DefaultRequestHeaders.ConnectionClose = true;
    }

    public bool IsRunning()
    {
        lock (_processLock)
        {
            if (_process?.HasExited == true && _process.ExitCode != 0)
                Serilog.Log.Warning("llm process failed with exit code {code}", _process.ExitCode);
            return _process != null && !_process.HasExited;
        }
    }

    public async Task EnsureStarted(CancellationToken token)
    {
        await _processLock.WaitAsync(token);
        try
        {
            // Keeps the existing process only if it is alive and answers health. Any other state
            // falls through to a full relaunch.
            if (IsRunning())
            {
                if (await HealthCheck(token))
                    return;
            }

            _process?.Dispose();

            // Fresh launch log for this process instance.
            lock (_logLock) { _launchLog.Clear(); _tailLog.Clear(); }

            using var listener = CreateListener();
            // Binding port 0 lets the OS pick a free loopback port. The listener is then stopped
            // so the server can bind that port itself.
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Any of these failing means a CPU launch, even when the caller asked for a GPU.
            var useGpu = _useGpu && _gpuDevices.Length > 0 && _gpuLayers > 0;
            var exe = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
            // Path.Join skips the null segment, so outside Windows the binary sits directly under
            // native.
            var runtimeFolder = Path.Join(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                                          "runtimes",
                                          RuntimeInformation.RuntimeIdentifier,
                                          "native",
                                          RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? "cuda12" : null, // macOS bundles everything in one folder
                                          $"ts-llm-server{exe}");
            var args = LlamaServerArgsBuilder.Build(_ggmlModel, _port, _modelPath, _mmprojPath, useGpu, _maxContext, _parallelSlots, _apiKey!.Value, ILlamaServerEndpoint.RandomSeed);

            var startInfo = new ProcessStartInfo(runtimeFolder)
            {
                WorkingDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };

            foreach (var arg in args)
                startInfo.ArgumentList.Add(arg);

            _process = new Process { StartInfo = startInfo };
            _process.StartInfo.EnvironmentVariables["LLAMA_MEDIA_MARKER"] = "<__media__>";
            // startInfo and _process.StartInfo are the same object, so this reaches the child just
            // like the line above.
            startInfo.EnvironmentVariables["LLAMA_CACHE"] = Path.GetTempPath(); // llama.cpp's fit-params can't write app_baseDirectory/logs; route it to a writable dir
            _process.OutputDataReceived += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(e?.Data))
                    Serilog.Log.Information("[llm] {data}", e.Data);
            };
            // stderr carries loader / CUDA diagnostics. Capture the first N lines as a
            // launch log and the lines after them as a rolling tail (last N lines) so that
            // if something goes wrong we can dump both sets. Without this you only ever see a
            // connection-refused timeout and have no idea whether the process is loading
            // a model slowly, crashing, or reporting an out-of-memory error.
            _process.ErrorDataReceived += (sender, e) =>
            {
                if (string.IsNullOrEmpty(e?.Data))
                    return;

                lock (_logLock)
                {
                    if (_launchLog.Count < LaunchLogLines)
                    {
                        _launchLog.Add(e.Data);
                        return;
                    }
                    _tailLog.Enqueue(e.Data);
                    while (_tailLog.Count > TailLogLines)
                        _tailLog.Dequeue();
                }
            };
            // If the process dies, dump whatever we captured so a crash is visible in the log.
            _process.EnableRaisingEvents = true;
            _process.Exited += (sender, e) =>
            {
                try
                {
                    // This handler runs on a thread-pool thread, where an uncaught exception would
                    // end the host process.
                    if (_process != null && _process.ExitCode != 0)
                        DumpStderr($"process exited code={_process.ExitCode}");
                }
                catch
                {
                    // ignore
                }
            };

            // with OSX they ship the dylib in the datafolder
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
            {
                // Pin llama-server to exactly the GPUs we claimed. OSX does not set this; it isn't needed there.
                var cudaVisible = useGpu ? string.Join(',', _gpuDevices) ?? "" : "''";
                // Makes the indices in _gpuDevices follow PCI bus order instead of CUDA's default
                // fastest-first order.
                _process.StartInfo.EnvironmentVariables["CUDA_DEVICE_ORDER"] = "PCI_BUS_ID";
                _process.StartInfo.EnvironmentVariables["CUDA_VISIBLE_DEVICES"] = cudaVisible;
                Serilog.Log.Debug("CUDA_VISIBLE_DEVICES=" + cudaVisible);

                if (useGpu && RuntimeInformation.IsOSPlatform(OSPlatform.Windows) )
                {
                    // Trimming the trailing ';' keeps the append below from producing ';;'.
                    var path = Environment.GetEnvironmentVariable("PATH")?.TrimEnd(';') ?? string.Empty;

                    // Append the resolved CUDA library folder(s) so the loader finds them.
                    var libDirs = CudaLoader.FindCudaDlls(ILlamaServerEndpoint.CUDA12_LIBS, Serilog.Log.Logger).Values.ToHashSet();
                    foreach (var libDir in libDirs)
                    {
                        // This is a substring test: any PATH text that contains libDir counts as
                        // already present.
                        if (path.Contains(libDir)==false)
                        {
                            // only append if not already present
                            if (string.IsNullOrEmpty(path) == false)
                                path += ";";
                            path += libDir;
                        }
                    }
                    _process.StartInfo.EnvironmentVariables["PATH"] = path;
                    Serilog.Log.Debug("PATH={path}",  path);
                }
            }

            Serilog.Log.Debug("run: " + runtimeFolder + " " + string.Join(' ', args).Replace(_apiKey!.Value.ToString(), "***"));

            // Checking HasExited right after Start catches a binary that dies on launch.
            if (_process.Start() == false || _process.HasExited)
            {
                DumpStderr("start failed");
                throw new Exception($"Failed to start ts-llm-server pid {_process.Id} port {_port}");
            }

            Serilog.Log.Information("started ts-llm-server {pid} on port {port}", _process.Id, _port);

            // start looking for output
            _process.BeginOutputReadLine();
            // Captured stderr only starts filling the launch and tail logs from here on.
            _process.BeginErrorReadLine();

            // Spin up the watchdog so teardowns of the main process cleanly terminate
            // ts-llm-server instances when no longer needed.
            StartWatchdog();

            await Task.Delay(2000, token);

            var startedTime = Stopwatch.GetTimestamp();
            var healthCheck = false;
            // HealthCheck keeps looping until the server is healthy or the token is cancelled, or
            // HandleFailure throws. So this loop normally makes a single call. Backoffs of 2, 4, 8
            // and 16 seconds precede the fifth consecutive failure, which throws.
            while (Stopwatch.GetElapsedTime(startedTime) < ApiWaitTime)
            {
                healthCheck = await HealthCheck(token);
                if (healthCheck)
                    break;
            }

            // If the process is still alive, the method returns without an exception even when
            // health was never confirmed.
            if (healthCheck == false)
            {
                if (_process?.HasExited ?? true)
                {
                    DumpStderr("exited during startup");
                    throw new Exception("ts-llm-server exited during startup, exit code " + _process?.ExitCode);
                }
            }
        }
        finally
        {
            _processLock.Release();
        }
    }

    /// <summary>
    /// Dump captured stderr (launch log + tail) to the log. Called on failure or
    /// non-zero exit so a crash / OOM / missing-model problem is actually visible.
    /// </summary>
    private void DumpStderr(string reason)
    {
        string[] launch;
        string[] tail;
        lock (_logLock)
        {
            launch = _launchLog.ToArray();
            tail = _tailLog.ToArray();
        }

        // The launch section is always logged, even when it is empty.
        Serilog.Log.Error("ts-llm-server stderr ({reason}) launch ({n} lines):\n{log}", reason, launch.Length, string.Join('\n', launch));
        if (tail.Length != 0)
            Serilog.Log.Error("ts-llm-server stderr ({reason}) tail ({n} lines):\n{log}", reason, tail.Length, string.Join('\n', tail));
    }

    private void StartWatchdog()
    {
        if (_process == null)
            throw new Exception("_process == null");

        _watchdog?.Dispose();
        var baseDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        var exe = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
        var watchdogPath = Path.Join(baseDir, $"ts-aiwatchdog{exe}");
        var watchdogLog = BuildWatchdogLogPath(baseDir);
        // ts-aiwatchdog <parentPid> <childPid> ...
        var watchdogArgs = new[] { "--log-file", watchdogLog, Environment.ProcessId.ToString(), _process.Id.ToString() };

        try
        {
            // Detached fire-and-forget: the watchdog must outlive anything
            // holding this object (and any graceful app shutdown), watching
            // our pid so it can clean up if we vanish.
            _watchdog = DetachedProcess.Start(watchdogPath, watchdogArgs, baseDir);
            Serilog.Log.Information("started ts-aiwatchdog pid={pid} for ts-llm-server pid={child}; log {log}", _watchdog.Id, _process.Id, watchdogLog);
        }
        catch (Exception e)
        {
            Serilog.Log.Warning("failed to start ts-aiwatchdog (continuing without it): {message}", e.Message);
            // Not fatal: shutdown cleanup (Stop, Dispose) still kills the child.
        }
    }

    private static string BuildWatchdogLogPath(string? workingDir)
    {
        var logDir = Path.Combine(workingDir ?? Path.GetTempPath(), "logs");
        try { Directory.CreateDirectory(logDir); } catch { /* best effort; watchdog falls back to its own dir */ }
        // One file per watchdog start, named with second resolution plus our pid.
        return Path.Combine(logDir, $"ts-aiwatchdog-{DateTime.Now:yyyyMMdd-HHmmss}-{Environment.ProcessId}.log");
    }

    /// <summary>
    /// Returns true on any 2xx and false only on cancellation. Exceptions count toward the
    /// consecutive-failure limit through HandleFailure.
    /// </summary>
    private async Task<bool> HealthCheck(CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                var result = await _healthClient!.GetAsync(Url + "health", token);
                if (result?.IsSuccessStatusCode == true)
                {
                    HandleSuccess();
                    return true;
                }
                else if (result?.StatusCode == HttpStatusCode.ServiceUnavailable) // still starting
                    await Task.Delay(1000, token);
                else
                    await HandleFailure(new HttpRequestException("ts-llm-server health check returned status " + (int?)result?.StatusCode), token);

            }
            catch (Exception e)
            {
                Serilog.Log.Debug("ts-llm-server health check exception: " + e.Message);
                await HandleFailure(e, token);
            }
        }

        return false;
    }

    public void Stop()
    {
        lock (_processLock)
        {
            // Kill does not wait for the processes to exit.
            _watchdog?.Kill();
            _process?.Kill();
        }
    }

    private TcpListener CreateListener()
    {
        var listener = new TcpListener(new IPEndPoint(IPAddress.Loopback, 0));
        listener.Start();
        return listener;
    }

    public void Dispose()
    {
        // Kills the processes before their handles are disposed. Metrics are logged last.
        Stop();
        lock (_processLock)
        {
            _watchdog?.Dispose();
            _process?.Dispose();
            _processLock.Dispose();
        }
        _client?.Dispose();
        _healthClient?.Dispose();

        Serilog.Log.Information(Metrics.Format());
        Serilog.Log.Debug("ts-llm-server TCP connections opened over instance lifetime: {conns}", ConnectionCount);
        Serilog.Log.Debug("ts-llm-server process total failures: {failures}, max consecutive: {maxConsecutive}", _failures, _maxConsecutive);
    }

    public void HandleSuccess()
    {
        _consecutiveFailures = 0;
    }

    /// <summary>
    /// Counters are shared by health checks and request callers such as GetTokenCount, so failures
    /// from either add to one streak.
    /// </summary>
    public async Task HandleFailure(Exception e, CancellationToken token)
    {
        _failures++;
        _consecutiveFailures++;
        _maxConsecutive = Math.Max(_consecutiveFailures, _maxConsecutive);

        // On the first failure for this (re)launch, dump its launch log + tail so a
        // crash / CUDA error is visible rather than just "connection refused".
        if (_process != null && _consecutiveFailures == 1)
            DumpStderr("HandleFailure: " + (e?.Message ?? "?"));

        if (_consecutiveFailures >= MaxConsecutiveFailures)
        {
            if (_process != null)
                DumpStderr("HandleFailure max consecutive: " + (e?.Message ?? "?"));

            Stop();

            // Matches the Windows socket error text only. Any other wording gets the generic
            // exception below.
            if (e?.Message?.Contains("No connection could be made because the target machine actively refused it") == true)
                throw new Exception("LLM server failed to start. This could indicate a problem with your GPU drivers or a bad model file.");

            throw new Exception("ts-llm-server process exceeded max consecutive failure count: " + e?.Message + "\n" + e?.StackTrace);
        }

        // Backoff is 2^n seconds capped at 30s: n=1 gives 2s and n=4 gives 16s. With the default
        // limit of 5, the cap is never reached because n=5 throws first.
        await Task.Delay((int)Math.Min(30000, 1000 * Math.Pow(2, _consecutiveFailures)), token);
    }
}
