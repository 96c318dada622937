using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using Serilog;
using Obratia.Llm;
using Obratia.Llm.Router;

/// <summary>
/// llama-server (ts-llm-server) started in its own router mode on a shared port: one process for
/// every job on the host, serving the model files of a folder by name, loading a model when it is
/// asked for and letting it sleep after <see cref="SleepIdleSecondsRouterCli"/> idle seconds. A
/// model is reached through its alias, the request's "model". Started detached, so it outlives the
/// job that started it; the key is derived from the port, so every process on the host has it.
/// </summary>
public sealed class SharedLlamaRouter : ILlamaServerEndpoint
{
    /// <summary>Idle seconds after which the router puts a model to sleep (its --sleep-idle-seconds).</summary>
    public const int SleepIdleSecondsRouterCli = 60;
    /// <summary>Concurrent requests per model (its -np).</summary>
    public const int ParallelSlotsFixed = 4;

    private const int StartupTimeoutSeconds = 60;
    private const int MaxConsecutiveFailures = 5;

    private static readonly Dictionary<int, SharedLlamaRouter> Routers = new();

    private readonly int _port;
    private readonly string _basePath;
    private readonly string _apiKey;
    private readonly HttpClient _health;
    private readonly SemaphoreSlim _startLock = new(1, 1);
    private long _connectionCount;
    private int _consecutiveFailures;

    public string Url => $"http://127.0.0.1:{_port}/";
    public HttpClient Client { get; }
    public LlmMetrics Metrics { get; } = new LlmMetrics();
    public long ConnectionCount => Interlocked.Read(ref _connectionCount);

    public static SharedLlamaRouter GetOrCreate(int port, string basePath)
    {
        lock (Routers)
        {
            if (!Routers.TryGetValue(port, out var router))
                Routers[port] = router = new SharedLlamaRouter(port, basePath);
            return router;
        }
    }

    private SharedLlamaRouter(int port, string basePath)
    {
        _port = port;
        _basePath = Path.GetFullPath(basePath);
        _apiKey = RouterOptions.DeriveApiKey(port);
        Client = new HttpClient(new SocketsHttpHandler
        {
            PooledConnectionIdleTimeout = TimeSpan.FromSeconds(4),
            ConnectCallback = async (ctx, ct) =>
            {
                Interlocked.Increment(ref _connectionCount);
                var socket = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
                try
                {
                    await socket.ConnectAsync(ctx.DnsEndPoint, ct);
                    return new NetworkStream(socket, ownsSocket: true);
                }
                catch
                {
                    socket.Dispose();
                    throw;
                }
            }
        })
        { Timeout = TimeSpan.FromMinutes(30) };
        Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _apiKey);
        _health = new HttpClient { Timeout = TimeSpan.FromSeconds(2) };
    }

    /// <summary>
    /// Whether the router can serve the model: it must be a known language model whose files
    /// include a projector when images are to be sent.
    /// </summary>
    public static Task<(bool, string)> SupportsModel(LlmModels model, bool multiModal, bool? useGpu, CancellationToken token)
    {
        var info = GgmlModelInfo.TryGetModel(model.ToString());
        if (info?.LlmParams == null)
            return Task.FromResult((false, "not a language model of the model list"));
        if (multiModal && info.Files.Count() < 2)
            return Task.FromResult((false, "the model has no projector for images"));
        return Task.FromResult((true, string.Empty));
    }

    public bool IsRunning() => ProbeHealth(CancellationToken.None).GetAwaiter().GetResult();

    public async Task EnsureStarted(CancellationToken token)
    {
        if (await ProbeHealth(token)) return;
        await _startLock.WaitAsync(token);
        try
        {
            if (await ProbeHealth(token)) return;
            var baseDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)!;
            var exe = Path.Join(baseDir, "runtimes", RuntimeInformation.RuntimeIdentifier, "native",
                "ts-llm-server" + (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? ".exe" : ""));
            var args = new List<string>
            {
                "--host", "127.0.0.1", "--port", _port.ToString(), "--api-key", _apiKey,
                "--models-dir", _basePath, "--sleep-idle-seconds", SleepIdleSecondsRouterCli.ToString(),
                "-np", ParallelSlotsFixed.ToString(), "--seed", ILlamaServerEndpoint.RandomSeed.ToString(),
            };
            Log.Information("starting shared ts-llm-server router on port {port} over {dir}", _port, _basePath);
            var process = DetachedProcess.Start(exe, args, baseDir);
            var started = Stopwatch.GetTimestamp();
            while (!await ProbeHealth(token))
            {
                if (process.HasExited)
                    throw new Exception($"shared ts-llm-server router exited during startup, exit code {process.ExitCode}");
                if (Stopwatch.GetElapsedTime(started) > TimeSpan.FromSeconds(StartupTimeoutSeconds))
                    throw new Exception("shared ts-llm-server router did not become healthy");
                await Task.Delay(500, token);
            }
        }
        finally
        {
            _startLock.Release();
        }
    }

    /// <summary>
    /// The alias the model is served under, its file name; with duplicates allowed the router may
    /// hold more copies of it. The router places the model itself, so no GPUs are named.
    /// </summary>
    public Task<(string, int[])> PickAliasForModel(LlmModels model, bool multiModal, bool allowDuplicate, CancellationToken token)
    {
        var info = GgmlModelInfo.GetModel(model.ToString()) ?? throw new Exception($"unknown model {model}");
        string alias = Path.GetFileNameWithoutExtension(GgmlModelInfo.GetFileNames(info)[0]);
        return Task.FromResult((alias, Array.Empty<int>()));
    }

    /// <summary>Asks the router to load the alias's model (a no-op when it is loaded).</summary>
    public async Task ReloadAlias(string alias, CancellationToken token)
    {
        using var response = await Client.PostAsJsonAsync(Url + "models/load", new { model = alias }, token);
        if (!response.IsSuccessStatusCode && response.StatusCode != HttpStatusCode.Conflict)
            throw new HttpRequestException($"loading {alias} on the shared router failed HTTP {(int)response.StatusCode}: {await response.Content.ReadAsStringAsync(token)}", null, response.StatusCode);
    }

    public void HandleSuccess() => _consecutiveFailures = 0;

    public async Task HandleFailure(Exception e, CancellationToken token)
    {
        if (++_consecutiveFailures >= MaxConsecutiveFailures)
            throw new Exception("shared ts-llm-server router exceeded max consecutive failure count: " + e?.Message, e);
        await Task.Delay((int)Math.Min(30000, 1000 * Math.Pow(2, _consecutiveFailures)), token);
        await EnsureStarted(token);
    }

    private async Task<bool> ProbeHealth(CancellationToken token)
    {
        try
        {
            using var response = await _health.GetAsync(Url + "health", token);
            return response.IsSuccessStatusCode;
        }
        catch (Exception e) when (e is not OperationCanceledException || !token.IsCancellationRequested)
        {
            return false;
        }
    }
}
