using System.Diagnostics;
using System.Net.Http.Json;
using System.Text.Json;
using Serilog;
using Obratia.Llm.Router;

namespace Obratia.Llm;

/// <summary>
/// ISpeakerEmbedder backed by an onnx-routerv2 instance.
/// Drop-in for OnnxSpeakerEmbedder/PythonSpeakerEmbedder: L4CallerBase and the AHC
/// clusterer consume ISpeakerEmbedder unmodified. Two HTTP clients: a binary
/// data channel for embed/embedMany and onnx/info, and a control channel for
/// acquire/release/heartbeat so admin calls never queue behind a long embed.
/// </summary>
public sealed partial class RouterV2OnnxEmbedder : ISpeakerEmbedder, IDisposable
{
  const int HeartbeatIntervalSeconds = 20;
  const int MaxAttempts = 2;
  const string OnnxInfoPath = "/onnx/info";
  const string OnnxReleasePath = "/onnx/release";

  readonly string _routerUrl;
  readonly string _model;
  readonly OnnxEmbedderParams _params;
  readonly bool _allowDuplicate;
  readonly bool _requireGpu;
  readonly bool _useGpu;
  readonly string _jobId;
  readonly HttpClient _data;          // embed / embedMany / onnx/info
  readonly HttpClient _control;       // acquire / release / heartbeat
  readonly object _reacquireLock = new();
  readonly Timer _heartbeat;
  volatile bool _disposed;

  /// <summary>
  /// Session generation, bumped on every successful acquire. A failure
  /// triggers exactly one reacquire, not a stampede: callers capture the
  /// generation before a call and only the first concurrent failure
  /// reacquires.
  /// </summary>
  int _generation;

  OnnxEmbedderInfo _info;
  long _ticks;
  long _calls;

  public string JobId => _jobId;
  public string Model => _model;
  public int[] GpuDevices { get; private set; }
  public OnnxEmbedderInfo Info => _info;

  /// <summary>
  /// Acquires a model instance on the v2 router, starting the router first
  /// when it is not already running.
  /// </summary>
  public static RouterV2OnnxEmbedder Acquire(int routerPort, string basePath, string model,
    OnnxEmbedderParams p, bool allowDuplicate, bool requireGpu, CancellationToken token, bool useGpu = true)
  {
    // Make sure the router is up before acquiring.
    RouterV2Process.GetOrCreate(routerPort, basePath)
      .EnsureStartedAsync(token).GetAwaiter().GetResult();

    var embedder = new RouterV2OnnxEmbedder(routerPort, model, p, allowDuplicate, requireGpu, useGpu);
    try
    {
      embedder.AcquireCore(token);
      // The heartbeat starts only after the first acquire succeeds, so a failed acquire never
      // leaves the timer signalling a job that holds no instance.
      embedder._heartbeat.Change(
        TimeSpan.FromSeconds(HeartbeatIntervalSeconds),
        TimeSpan.FromSeconds(HeartbeatIntervalSeconds));
      return embedder;
    }
    catch
    {
      // Dispose stops the timer, disposes both clients and tries a release, so a partly acquired
      // job isn't left reserved on the router.
      embedder.Dispose();
      throw;
    }
  }

  void AcquireCore(CancellationToken token)
  {
    var sw = Stopwatch.StartNew();
    var request = new AcquireRequest
    {
      Model = _model,
      Kind = BackendKind.Onnx,
      JobId = _jobId,
      UseGpu = _useGpu,
      RequireGpu = _requireGpu,
      AllowDuplicateModelInstances = _allowDuplicate,
      Onnx = _params,
    };

    AcquireResponse reply;
    using (var httpRequest = new HttpRequestMessage(HttpMethod.Post, _routerUrl + "acquire")
    {
      Content = JsonContent.Create(request),
    })
    using (var resp = _control.Send(httpRequest, token))
    {
      if (!resp.IsSuccessStatusCode)
        throw new Exception($"onnx acquire failed HTTP {(int)resp.StatusCode}: {ReadString(resp)}");
      reply = ReadJson<AcquireResponse>(resp)
        ?? throw new Exception("onnx acquire returned an empty response");
    }

    // Info comes from the data client: probing it over the control
    // client would queue it behind an in-flight embed.
    OnnxEmbedderInfo info;
    using (var req = new HttpRequestMessage(HttpMethod.Get, _routerUrl + OnnxInfoPath.TrimStart('/')))
    using (var resp = _data.Send(req, token))
    {
      if (!resp.IsSuccessStatusCode)
        throw new Exception($"onnx info failed HTTP {(int)resp.StatusCode}: {ReadString(resp)}");
      info = ReadJson<OnnxEmbedderInfo>(resp)
        ?? throw new Exception("onnx info returned an empty response");
    }

    _info = info;
    GpuDevices = reply.GpuDevices;
    // The generation is bumped only after both acquire and info succeed, so a half-finished
    // acquire leaves the old generation in place and a later failure can still trigger a
    // reacquire.
    Interlocked.Increment(ref _generation);

    Log.Information(
      "V2 router acquired onnx instance {id} for {model} on gpus [{gpus}] in {ms:F0} ms (job {job}): " +
      "name={name} dim={dim} provider={provider} bucket={bucket} graphs={graphs}s",
      reply.InstanceId, _model, string.Join(',', reply.GpuDevices), sw.Elapsed.TotalMilliseconds, _jobId,
      info.Name, info.Dim, info.Provider, info.Bucketing, info.GraphSeconds);
  }

  float[] Count(long t0, float[] v)
  {
    // The elapsed time is kept in Stopwatch ticks and converted to seconds only in
    // InferenceSeconds, so the shared counter is a single long updated atomically.
    Interlocked.Add(ref _ticks, Stopwatch.GetTimestamp() - t0);
    Interlocked.Increment(ref _calls);
    return v;
  }

  /// <summary>
  /// The single reacquire triggered by a failed call on the generation the
  /// caller captured. Under the lock, a generation already bumped by another
  /// thread's reacquire means someone else won; this call should retry
  /// against the new instance instead of acquiring a second one.
  /// </summary>
  void Reacquire(int failedGeneration)
  {
    lock (_reacquireLock)
    {
      // A changed generation means another thread already reacquired after this caller's failed
      // call, so acquiring again would reserve a second instance.
      if (Volatile.Read(ref _generation) != failedGeneration)
        return;
      // This runs with no cancellation token because it happens under the lock on behalf of every
      // waiting caller, and one caller's cancellation shouldn't abort the shared recovery.
      AcquireCore(CancellationToken.None);
    }
  }

  static float[] ReadFloats(HttpResponseMessage resp)
  {
    using var stream = resp.Content.ReadAsStream();
    using var ms = new MemoryStream();
    stream.CopyTo(ms);
    var bytes = ms.GetBuffer();
    var floats = new float[ms.Length / sizeof(float)];
    // Only the first ms.Length bytes are copied, because GetBuffer can return a larger backing
    // array; any trailing 1 to 3 bytes that don't fill a float are dropped, so 10 bytes give 2
    // floats.
    Buffer.BlockCopy(bytes, 0, floats, 0, floats.Length * sizeof(float));
    return floats;
  }

  static T? ReadJson<T>(HttpResponseMessage resp)
  {
    using var stream = resp.Content.ReadAsStream();
    return JsonSerializer.Deserialize<T>(stream, new JsonSerializerOptions(JsonSerializerDefaults.Web));
  }

  static string ReadString(HttpResponseMessage resp)
  {
    try
    {
      using var stream = resp.Content.ReadAsStream();
      using var reader = new StreamReader(stream);
      return reader.ReadToEnd();
    }
    catch
    {
      // This reads only the body of an error response for the exception message, so a failed read
      // mustn't hide the HTTP status that caused it.
      return string.Empty;
    }
  }

  void OnHeartbeatTimer(object? state) => Heartbeat();

  void Heartbeat()
  {
    // Disposed guard: a timer tick can still fire while disposing.
    if (_disposed)
      return;
    try
    {
      using var req = new HttpRequestMessage(HttpMethod.Post, _routerUrl + "heartbeat")
      {
        Content = JsonContent.Create(new HeartbeatRequest { JobId = _jobId }),
      };
      using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(10));
      // The 10 s limit keeps a stuck control call from tying up pool threads when ticks arrive
      // every 20 s.
      _control.Send(req, cts.Token).Dispose();
    }
    catch (Exception e)
    {
      // A failed heartbeat is only logged, because the next tick tries again and an exception here
      // would escape the timer callback.
      Log.Debug("V2 onnx heartbeat for job {job} failed (continuing): {message}", _jobId, e.Message);
    }
  }

  public void Dispose()
  {
    if (_disposed)
      return;
    // The flag is set before the timer is disposed, so a tick already in flight returns early
    // instead of sending a heartbeat on a client that is about to be disposed.
    _disposed = true;
    _heartbeat.Dispose();

    // Best-effort release with a 2 s timeout each: the instance over the
    // data channel, then the job over the control channel.
    Post(_data, _routerUrl + OnnxReleasePath.TrimStart('/'));
    Post(_control, _routerUrl + "release", new ReleaseRequest { JobId = _jobId });
    _data.Dispose();
    _control.Dispose();

    // The per-call average is logged only when ComputeCalls is above zero, which avoids dividing
    // by zero.
    if (ComputeCalls > 0)
      Log.Information("V2 onnx job {job} released {model}: {calls} embeddings, {sec:F1} s round trip ({ms:F2} ms/call)",
        _jobId, _model, ComputeCalls, InferenceSeconds, 1000.0 * InferenceSeconds / ComputeCalls);
  }

  void Post(HttpClient client, string url, object? body = null)
  {
    try
    {
      using var req = new HttpRequestMessage(HttpMethod.Post, url)
      {
        Content = body == null ? null : JsonContent.Create(body),
      };
      using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(2));
      client.Send(req, cts.Token).Dispose();
    }
    catch (Exception e)
    {
      Log.Debug("V2 onnx POST {url} for job {job} failed: {message}", url, _jobId, e.Message);
    }
  }

  // ISpeakerEmbedder
  public int Dim => _info.Dim;
  public int SampleRate => _info.SampleRate;
  public string Name => _info.Name;
  public double FrontendSeconds => 0;
  public double InferenceSeconds => Interlocked.Read(ref _ticks) / (double)Stopwatch.Frequency;
  public long ComputeCalls => Interlocked.Read(ref _calls);
}
