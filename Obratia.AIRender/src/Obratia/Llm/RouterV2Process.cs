using System.Diagnostics;
using System.Net;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using Serilog;
using Obratia.Llm.Router;

namespace Obratia.Llm;

/// <summary>
/// Starts and locates the local ts-llm-router for a port.
/// </summary>
public sealed class RouterV2Process
{
  const int StartupMutexTimeoutSeconds = 15;
  const int RouterStartupHealthTimeoutSeconds = 20;
  const int HealthProbeTimeoutMs = 500;

  readonly int _port;
  readonly string _basePath;
  readonly string _apiKey;
  readonly HttpClient _healthClient;

  /// <summary>
  /// Process-wide router wrapper, replaced when a different port is requested.
  /// </summary>
  static RouterV2Process? _singleton;

  public string ApiKey => _apiKey;
  public string Url => $"http://127.0.0.1:{_port}/";

  public static RouterV2Process GetOrCreate(int port, string basePath)
  {
    lock (_lock)
    {
      // When a different port is requested, the cached wrapper is replaced, not added to. Only the
      // most recent port is cached; asking for an earlier port again builds a new wrapper.
      if (_singleton?._port == port)
        return _singleton;
      _singleton = new RouterV2Process(port, basePath);
      return _singleton;
    }
  }

  /// <summary>Serializes EnsureStartedAsync's probe-then-spawn per wrapper.</summary>
  readonly SemaphoreSlim _ensureSem = new(1, 1);

  RouterV2Process(int port, string basePath)
  {
    _port = port;
    _basePath = basePath;
    _apiKey = RouterOptions.DeriveApiKey(port);
    _healthClient = new HttpClient { Timeout = TimeSpan.FromMilliseconds(HealthProbeTimeoutMs) };
    // Connection: close stops pooled keep-alive connections to a router that may have just died
    // from being reused on the next probe.
    _healthClient.DefaultRequestHeaders.ConnectionClose = true;
  }

  /// <summary>
  /// Idempotent startup: a fast health probe, then a re-probe under
  /// `_ensureSem`, then a named per-port cross-process mutex and a detached
  /// spawn when the router is not already healthy. The `Global\` mutex name
  /// gives one router per port host-wide.
  /// </summary>
  public async Task EnsureStartedAsync(CancellationToken token)
  {
    // Fast path: a router that is already healthy costs no wait.
    if (await ProbeHealth(token)) return;
    await _ensureSem.WaitAsync(token);
    try
    {
      // Re-probe under the semaphore: a concurrent caller may have
      // started the router meanwhile.
      if (await ProbeHealth(token)) return;
      // The mutex wait blocks its thread and must be released on the same thread, so it runs as
      // one synchronous call on a pool thread.
      await Task.Run(() => EnsureStartedMutexed(token), token);
    }
    finally
    {
      _ensureSem.Release();
    }
  }

  static readonly object _lock = new();

  /// <summary>
  /// Cross-process wait, health re-check and spawn. Runs on a pool thread so
  /// the blocking mutex wait does not hold up the caller's thread.
  /// </summary>
  void EnsureStartedMutexed(CancellationToken token)
  {
    // The name holds the port, so each port has its own startup lock. The Global\ prefix makes it
    // visible to every session on the host.
    var mutexName = $"Global\\zoidberg-llm-router-v2-{_port}";
    using var mutex = new Mutex(false, mutexName, out _);
    var acquired = false;
    try
    {
      try
      {
        acquired = mutex.WaitOne(TimeSpan.FromSeconds(StartupMutexTimeoutSeconds));
      }
      catch (AbandonedMutexException)
      {
        // The previous owner crashed while holding the mutex, but ownership
        // still transfers to this caller; proceed to the spawn path.
        acquired = true;
      }
      if (!acquired)
        throw new Exception(
          $"timed out waiting for {mutexName}");

      // Re-check health under the mutex: another process may have started
      // the router while we were waiting to acquire.
      if (ProbeHealth(token).GetAwaiter().GetResult())
        return;     // someone else just brought it up: treat as success

      SpawnRouter(token).GetAwaiter().GetResult();
    }
    finally
    {
      // ReleaseMutex throws if this thread doesn't own the mutex, so the release happens only
      // after a successful or abandoned wait.
      if (acquired)
        mutex.ReleaseMutex();
    }
  }

  async Task<bool> ProbeHealth(CancellationToken token)
  {
    try
    {
      using var response = await _healthClient.GetAsync(Url + "health", token);
      return response.IsSuccessStatusCode;
    }
    catch
    {
      return false;
    }
  }

  async Task SpawnRouter(CancellationToken token)
  {
    // Before we spawn, confirm the requested port isn't occupied by something
    // that isn't our router, so the failure is reported at once instead of
    // after the full startup window.
    try
    {
      // Binding to the port for a moment shows whether it is free. Because health already failed,
      // a port in use belongs to some other process, and this fails right away instead of after
      // the full 20 s window.
      using var probeListener = new TcpListener(IPAddress.Loopback, _port);
      probeListener.Start();
      probeListener.Stop();
    }
    catch (SocketException ex)
    {
      throw new Exception(
        $"V2 router port {_port} is held by another process: {ex.Message}", ex);
    }

    var exeExtension = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
    var basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
    var exePath = Path.Join(basePath, "ts-llm-router" + exeExtension);
    var logFile = BuildDetachedLogPath(basePath, "ts-llm-router");

    var arguments = new List<string>
    {
      "--port", _port.ToString(),
      "--api-key", _apiKey,
      "--base-path", _basePath,
      "--spawner-pid", Environment.ProcessId.ToString(),
      "--log-file", logFile,
    };

    Log.Information("ts-llm-router log file: {path}", logFile);
    Log.Debug("starting ts-llm-router (detached): {runner} {args}",
      exePath, string.Join(' ', arguments.Select((arg, i) => i > 0 && arguments[i - 1] == "--api-key" ? "***" : arg)));

    Process proc;
    try
    {
      proc = DetachedProcess.Start(exePath, arguments, basePath);
    }
    catch (Exception e)
    {
      throw new Exception($"failed to start ts-llm-router: {e.Message}", e);
    }

    // Poll health until the router answers, exits, or the startup window passes.
    var startTs = System.Diagnostics.Stopwatch.GetTimestamp();
    var healthy = false;
    while (System.Diagnostics.Stopwatch.GetElapsedTime(startTs)
           < TimeSpan.FromSeconds(RouterStartupHealthTimeoutSeconds))
    {
      if (await ProbeHealth(token))
      {
        healthy = true;
        break;
      }
      // A router that exits, for example over a bad argument or a port conflict, ends the wait
      // early instead of using up the startup window.
      if (proc.HasExited)
        throw new Exception("ts-llm-router exited during startup");
      await Task.Delay(HealthProbeTimeoutMs, token);
    }

    if (!healthy)
      throw new Exception("ts-llm-router did not become healthy");

    Log.Information("ts-llm-router healthy pid={pid} on port {port}", proc.Id, _port);
  }

  static string BuildDetachedLogPath(string? workingDir, string name)
  {
    var logsDir = Path.Combine(workingDir ?? Path.GetTempPath(), "logs");
    // Failing to create the directory is ignored here, so the router gets the path either way and
    // any write failure happens in the router itself.
    try { Directory.CreateDirectory(logsDir); } catch { }
    return Path.Combine(logsDir,
      $"{name}-{DateTime.Now:yyyyMMdd-HHmmss}-{Environment.ProcessId}.log");
  }
}
