using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Serilog;

namespace Obratia.Llm.Router;

/// <summary>
///   A launched child inference server. The launcher owns spawning, health, kill and disposal;
///   the rest of the router holds these and never sees a <c>Process</c>.
/// </summary>
public interface ILaunchedInstance : IDisposable
{
  /// <summary>The child's base URL including any base path, e.g. <c>http://127.0.0.1:5001</c>.</summary>
  string Url { get; }

  int Port { get; }

  /// <summary>The per-instance API key; the router presents it to the child on every proxied call.</summary>
  Guid ApiKey { get; }

  bool IsAlive { get; }

  IReadOnlyList<string> LogTail(int max);

  void Kill();

  event Action Exited;
}

/// <summary>
///   Launches a child inference server of the spec's backend kind. <see cref="LaunchAsync" /> blocks
///   until the child is healthy and throws if it fails to start.
/// </summary>
public interface IInstanceLauncher
{
  Task<ILaunchedInstance> LaunchAsync(LaunchSpec spec, CancellationToken token);
}

/// <summary>
///   One child process per spec, dispatching on <see cref="LaunchSpec.Kind" /> to the concrete
///   launcher.
/// </summary>
public sealed class KindedInstanceLauncher(
  LlamaServerLauncher llm,
  WhisperServerLauncher whisper,
  IInstanceLauncher? onnx = null) : IInstanceLauncher
{
  public Task<ILaunchedInstance> LaunchAsync(LaunchSpec spec, CancellationToken token) =>
    spec.Kind switch
    {
      BackendKind.Whisper => whisper.LaunchAsync(spec, token),
      BackendKind.Embedder => (onnx ?? throw new NotSupportedException("no ONNX launcher configured"))
        .LaunchAsync(spec, token),
      _ => llm.LaunchAsync(spec, token)
    };
}

/// <summary>
///   One child server plus the pool bookkeeping that goes with it: which jobs are
///   queued or running here, since when it has been idle, and whether it is dead. Every field
///   below is mutated under the owning route's pool lock.
/// </summary>
public sealed class LlmInstance(string id, BackendKind kind, string model, string variant)
{
  /// <summary>
  ///   One slot per parallel lane; each new job is assigned the least-loaded slot. The load array
  ///   is created on first assignment with this many entries.
  /// </summary>
  public int SlotCount { get; init; } = 1;

  private int[]? _slotLoad;
  private readonly Dictionary<string, int> _jobSlot = new();
  public string Id { get; } = id;
  public BackendKind Kind { get; } = kind;
  public string Model { get; } = model;
  public string Variant { get; } = variant;
  public required int[] GpuDevices { get; init; }

  /// <summary>The memory reserved for this instance on each device it loaded on.</summary>
  public required IReadOnlyDictionary<int, int> ReservedMiB { get; set; }

  public int BaseMiB { get; init; }
  public int PerJobMiB { get; init; }
  public ILaunchedInstance? Launched { get; set; }
  /// <summary>
  /// The reference count is the number of jobs in the set, so it stays in step with Jobs and has no
  /// separate counter to drift.
  /// </summary>
  public int RefCount => Jobs.Count;
  public DateTime? IdleSince { get; set; }
  public bool Dead { get; set; }
  public int AssignSlotLocked(string jobId)
  {
    // A job already holding a slot keeps it, so assigning the same job twice never bumps a load
    // counter a second time.
    if (_jobSlot.TryGetValue(jobId, out int held))
    {
      return held;
    }

    // Created lazily so a SlotCount set at init time is honoured; a SlotCount of zero or less
    // still yields one slot.
    _slotLoad ??= new int[Math.Max(1, SlotCount)];
    int min = 0;
    // Ties go to the lowest index, because only a strictly smaller load moves the pick. With loads
    // [1,0,0,1] the job lands on slot 1.
    for (int index = 1; index < _slotLoad.Length; index++)
    {
      if (_slotLoad[index] < _slotLoad[min])
      {
        min = index;
      }
    }

    _jobSlot[jobId] = min;
    _slotLoad[min]++;
    return min;
  }

  public void FreeSlotLocked(string jobId)
  {
    // Releasing a job that was never assigned, or releasing it twice, changes nothing, because
    // Remove fails and no counter is decremented.
    if (_slotLoad != null && _jobSlot.Remove(jobId, out int slot) && slot < _slotLoad.Length)
    {
      _slotLoad[slot]--;
    }
  }

  /// <summary>
  /// Returns -1 when the job holds no slot on this instance.
  /// </summary>
  public int SlotForLocked(string jobId) => _jobSlot.TryGetValue(jobId, out int slot) ? slot : -1;
  /// <summary>
  /// Continuations run asynchronously, so completing Ready under the pool lock never runs a
  /// waiter's code inline while the lock is held.
  /// </summary>
  public TaskCompletionSource<bool> Ready { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
  public HashSet<string> Jobs { get; } = [];
}

/// <summary>A job's lease on an instance, valid until it expires.</summary>
public sealed class Lease(string jobId, string instanceId, DateTime expires)
{
  public string JobId { get; } = jobId;
  public string InstanceId { get; set; } = instanceId;
  public DateTime Expires { get; set; } = expires;
}

/// <summary>
///   Spawns one real <c>ts-onnx-server</c> serving exactly one catalog model, waiting for
///   <c>/health</c>.
/// </summary>
public sealed class OnnxServerLauncher(RouterOptions options) : IInstanceLauncher
{
  // Matches WhisperServerLauncher's log keep and tail.
  private const int LaunchLogLines = 500;
  private const int TailLogLines = 250;
  private static readonly TimeSpan ApiWaitTime = TimeSpan.FromSeconds(120);

  /// <summary>
  ///   The spawn configuration for one spec. The embedder shaping comes straight off the spec; a CPU launch
  ///   runs with its graph seconds set to 0.
  /// </summary>
  public static OnnxServerOptions BuildOptions(LaunchSpec spec, int port, Guid apiKey, int ownerPid,
    int maxConcurrency)
  {
    OnnxModelInfo info = OnnxModelCatalog.Get(spec.Model);
    return new OnnxServerOptions
    {
      Port = port,
      ApiKey = apiKey.ToString(),
      OwnerPid = ownerPid,
      Kind = info.Kind,
      Model = info.Name,
      ModelPath = spec.ModelPath,
      UseGpu = spec.UseGpu,
      DeviceId = 0,
      MaxConcurrency = Math.Max(1, maxConcurrency),
      Embedder = spec.UseGpu ? spec.Onnx ?? new OnnxEmbedderParams() : (spec.Onnx ?? new OnnxEmbedderParams()) with
      {
        GraphSeconds = 0
      }
    };
  }

  public async Task<ILaunchedInstance> LaunchAsync(LaunchSpec spec, CancellationToken token)
  {
    Guid apiKey = Guid.NewGuid();
    // Each launch gets a fresh port and a fresh GUID key; the router presents that key on every
    // call to this child.
    int port = ChildLauncherSupport.PickFreePort();

    string ext = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
    string innerDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
    string innerPath = Path.Join(innerDir, $"ts-onnx-server{ext}");

    ChildProcessInstance instance = new(port, apiKey, LaunchLogLines, TailLogLines);
    ProcessStartInfo innerStart = new(innerPath)
    {
      WorkingDirectory = innerDir,
      UseShellExecute = false,
      RedirectStandardOutput = true,
      RedirectStandardError = true,
      CreateNoWindow = true
    };
    OnnxServerOptions serverOptions = BuildOptions(spec, port, apiKey, Environment.ProcessId,
      options.OnnxMaxConcurrency);

    IReadOnlyList<string> args = serverOptions.ToArgs();
    foreach (string arg in args)
    {
      innerStart.ArgumentList.Add(arg);
    }

    // The child sees only the devices allocated to this instance.
    ChildLauncherSupport.ApplyGpuEnv(innerStart, spec.UseGpu, spec.GpuDevices);

    instance.AttachProcess(innerStart, innerPath, string.Join(' ', args));
    bool healthy = await ChildLauncherSupport.WaitForHealthAsync(instance, "health", apiKey,
      TimeSpan.Zero, ApiWaitTime, token);
    if (!healthy)
    {
      // Only the last 80 log lines are captured before the kill, so the exception carries the
      // child's own failure output.
      string tail = string.Join('\n', instance.LogTail(80));
      instance.Kill();
      // On a failed health check the instance is killed and disposed before throwing, so the
      // caller never receives a half-started child.
      instance.Dispose();
      throw new Exception(
        $"ts-onnx-server instance {spec.InstanceId} ({spec.Model}) did not become healthy on port {port}. stderr tail:\n{tail}");
    }

    Log.Information("router: onnx instance {id} ({model}) ready on port {port}, gpus [{gpus}]", spec.InstanceId,
      spec.Model, port, string.Join(',', spec.GpuDevices));
    return instance;
  }
}

/// <summary>Router launch configuration: its own port, shaping for each spawned child, and the liveness timers.</summary>
public sealed class RouterOptions
{
  /// <summary>Parallel server lanes when <c>--parallel-slots</c> is absent.</summary>
  public const int DefaultParallelSlots = 4;

  /// <summary>The whisper launcher's request-lane cap (<c>--max-concurrency</c>).</summary>
  public const int DefaultWhisperMaxConcurrency = 4;

  /// <summary>The ONNX launcher's accepted-request lane cap (<c>--onnx-max-concurrency</c>).</summary>
  public const int DefaultOnnxMaxConcurrency = 8;

  private const string ApiKeySalt = "REPLACE_WITH_API_KEY_SALT:";

  /// <summary>The router's own listen port, the address clients connect to.</summary>
  public int Port { get; init; }

  public string ApiKey { get; init; } = string.Empty;
  public string BasePath { get; init; } = string.Empty;

  /// <summary>Server context each parallel slot gets; total server context = <c>-c</c> = per-slot × parallel slots.</summary>
  public int PerSlotContext { get; init; } = 8192;

  /// <summary>
  /// For example, 8192 per slot × 4 slots gives the child a total context of 32768.
  /// </summary>
  public int ParallelSlots { get; init; } = DefaultParallelSlots;

  public int WhisperMaxConcurrency { get; init; } = DefaultWhisperMaxConcurrency;

  public int OnnxMaxConcurrency { get; init; } = DefaultOnnxMaxConcurrency;

  /// <summary>Root directory of the ONNX models.</summary>
  public string OnnxModelDir { get; init; } = string.Empty;

  public TimeSpan WarmGrace { get; init; } = TimeSpan.FromSeconds(30);
  public TimeSpan LeaseTtl { get; init; } = TimeSpan.FromSeconds(60);
  public TimeSpan IdleExitGrace { get; init; } = TimeSpan.FromSeconds(120);
  public int? SpawnerPid { get; init; }
  public string? LogFile { get; init; }

  /// <summary>Derives the router's API key from its port.</summary>
  public static string DeriveApiKey(int port)
  {
    using SHA256 sha = SHA256.Create();
    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(ApiKeySalt + port));
    // The 64-character lowercase hex digest is cut to its first 32 characters, so the same port
    // always yields the same key.
    return Convert.ToHexString(hash).ToLowerInvariant()[..32];
  }

  public static RouterOptions Parse(string[] args)
  {
    // --port is the only required option. A missing value throws ArgumentException, and a
    // non-numeric one throws from int.Parse.
    int port = Req("--port", args, int.Parse);
    return new RouterOptions
    {
      Port = port,
      ApiKey = Opt("--api-key", args) ?? DeriveApiKey(port),
      BasePath = Opt("--base-path", args) ?? string.Empty,
      PerSlotContext = int.TryParse(Opt("--per-slot-context", args), out int ctx) ? ctx : 8192,
      ParallelSlots = int.TryParse(Opt("--parallel-slots", args), out int slots) ? slots : DefaultParallelSlots,
      WhisperMaxConcurrency = int.TryParse(Opt("--whisper-max-concurrency", args), out int whisper) ? whisper : DefaultWhisperMaxConcurrency,
      OnnxMaxConcurrency =
        int.TryParse(Opt("--onnx-max-concurrency", args), out int onnxConcurrency) ? onnxConcurrency : DefaultOnnxMaxConcurrency,
      OnnxModelDir = Opt("--onnx-model-dir", args) ?? string.Empty,
      WarmGrace = Sec("--warm-grace-seconds", args) ?? TimeSpan.FromSeconds(20),
      LeaseTtl = Sec("--lease-ttl-seconds", args) ?? TimeSpan.FromSeconds(60),
      IdleExitGrace = Sec("--idle-exit-seconds", args) ?? TimeSpan.FromSeconds(120),
      SpawnerPid = int.TryParse(Opt("--spawner-pid", args), out int pid) ? pid : null,
      LogFile = Opt("--log-file", args)
    };
  }

  private static string? Opt(string name, string[] args)
  {
    // The loop stops one before the end, so a flag given as the last argument with no value reads
    // as absent.
    for (int i = 0; i < args.Length - 1; i++)
    {
      if (args[i] == name)
      {
        // The first occurrence wins when a flag is repeated.
        return args[i + 1];
      }
    }

    return null;
  }

  private static T Req<T>(string name, string[] args, Func<string, T> conv) =>
    conv(Opt(name, args) ?? throw new ArgumentException($"missing required option {name}"));

  private static TimeSpan? Sec(string name, string[] args)
  {
    string? value = Opt(name, args);
    // Fractional seconds are accepted, for example "1.5" gives 1500 ms. An unparsable value throws
    // instead of falling back to the default.
    return value is null ? null : TimeSpan.FromSeconds(double.Parse(value));
  }
}

/// <summary>
///   Spawns one real <c>ts-llm-server</c> per instance, waiting for <c>/health</c>.
///   The shared launch rules live in <see cref="ChildLauncherSupport"/>; the argument list is passed
///   through <c>StartInfo.ArgumentList</c>.
/// </summary>
public sealed class LlamaServerLauncher : IInstanceLauncher
{
  private const int RandomSeed = 123;

  // Log lines kept for the launch and for the tail.
  private const int LaunchLogLines = 500;
  private const int TailLogLines = 250;
  private static readonly TimeSpan ApiWaitTime = TimeSpan.FromSeconds(60);

  public async Task<ILaunchedInstance> LaunchAsync(LaunchSpec spec, CancellationToken token)
  {
    Guid apiKey = Guid.NewGuid();
    int port = ChildLauncherSupport.PickFreePort();

    string ext = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
    string innerDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
    // On Windows the server binary sits in a cuda12 subfolder; elsewhere it sits directly under native.
    string innerPath = Path.Join(innerDir, "runtimes", RuntimeInformation.RuntimeIdentifier, "native",
      RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? "cuda12" : null, $"ts-llm-server{ext}");
    IReadOnlyList<string> llamaArgs = LlamaServerArgsBuilder.Build(spec.ModelInfo, port, spec.ModelPath,
      spec.MmprojPath, spec.UseGpu, spec.MaxContext, spec.ParallelSlots, apiKey, RandomSeed);

    ChildProcessInstance instance = new(port, apiKey, LaunchLogLines, TailLogLines);
    ProcessStartInfo innerStart = new(innerPath)
    {
      WorkingDirectory = innerDir,
      UseShellExecute = false,
      RedirectStandardOutput = true,
      RedirectStandardError = true,
      CreateNoWindow = true
    };
    foreach (string arg in llamaArgs)
    {
      innerStart.ArgumentList.Add(arg);
    }

    // The child sees only the devices granted to this instance.
    ChildLauncherSupport.ApplyGpuEnv(innerStart, spec.UseGpu, spec.GpuDevices);

    // The media marker the server expects in multimodal prompts.
    innerStart.EnvironmentVariables["LLAMA_MEDIA_MARKER"] = "<__media__>";
    // The child's cache is pointed at the system temp directory.
    innerStart.EnvironmentVariables["LLAMA_CACHE"] = Path.GetTempPath();

    instance.AttachProcess(innerStart, innerPath, string.Join(' ', llamaArgs));
    // The watchdog is started before waiting on health, so it already covers the child while it
    // loads.
    instance.StartWatchdog(innerDir, ext);

    bool healthy = await ChildLauncherSupport.WaitForHealthAsync(instance, "health", apiKey,
      TimeSpan.FromSeconds(2), ApiWaitTime, token);
    if (!healthy)
    {
      string tail = string.Join('\n', instance.LogTail(80));
      instance.Kill();
      instance.Dispose();
      throw new Exception(
        $"ts-llm-server instance {spec.InstanceId} ({spec.Model}) did not become healthy on port {port}. stderr tail:\n{tail}");
    }

    Log.Information("router: instance {id} ({model}) ready on port {port}, gpus [{gpus}]", spec.InstanceId, spec.Model,
      port, string.Join(',', spec.GpuDevices));
    return instance;
  }
}

/// <summary>
///   Spawns one real <c>ts-stt-server</c> serving exactly one Whisper model, waiting for
///   <c>/health</c>.
/// </summary>
public sealed class WhisperServerLauncher(RouterOptions options) : IInstanceLauncher
{
  // A full model load logs a long burst of lines on stdout, so these
  // match LlamaServerLauncher's keep/tail: a failed /health carries its root cause
  // via LogTail instead of the router's bare timeout.
  private const int LaunchLogLines = 500;
  private const int TailLogLines = 250;

  // A large model load plus device warmup can run well past 60s.
  private static readonly TimeSpan ApiWaitTime = TimeSpan.FromSeconds(180);

  public async Task<ILaunchedInstance> LaunchAsync(LaunchSpec spec, CancellationToken token)
  {
    Guid apiKey = Guid.NewGuid();
    int port = ChildLauncherSupport.PickFreePort();

    string ext = RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : "";
    string innerDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
    string innerPath = Path.Join(innerDir, $"ts-stt-server{ext}");

    ChildProcessInstance instance = new(port, apiKey, LaunchLogLines, TailLogLines);
    ProcessStartInfo innerStart = new(innerPath)
    {
      WorkingDirectory = innerDir,
      UseShellExecute = false,
      RedirectStandardOutput = true,
      RedirectStandardError = true,
      CreateNoWindow = true
    };
    string[] innerArgs =
    [
      "--urls", $"http://127.0.0.1:{port}",
      "--owner", $"{Environment.ProcessId}", "--api-key", $"{apiKey}",
      "--model-path", spec.ModelPath, "--model", spec.Model,
      "--use-gpu", spec.UseGpu.ToString().ToLowerInvariant(),
      "--dtw", spec.Dtw.ToString().ToLowerInvariant(),
      "--max-concurrency", $"{options.WhisperMaxConcurrency}"
    ];
    foreach (string arg in innerArgs)
    {
      innerStart.ArgumentList.Add(arg);
    }

    ChildLauncherSupport.ApplyGpuEnv(innerStart, spec.UseGpu, spec.GpuDevices);

    instance.AttachProcess(innerStart, innerPath, string.Join(' ', innerArgs));
    bool healthy = await ChildLauncherSupport.WaitForHealthAsync(instance, "health", apiKey,
      TimeSpan.Zero, ApiWaitTime, token);
    if (!healthy)
    {
      string tail = string.Join('\n', instance.LogTail(80));
      instance.Kill();
      instance.Dispose();
      throw new Exception(
        $"ts-stt-server instance {spec.InstanceId} ({spec.Model}) did not become healthy on port {port}. stderr tail:\n{tail}");
    }

    Log.Information("router: whisper instance {id} ({model}) ready on port {port}, gpus [{gpus}]", spec.InstanceId,
      spec.Model, port, string.Join(',', spec.GpuDevices));
    return instance;
  }
}
