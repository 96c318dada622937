/*
 * Computes speaker embeddings through an instance leased from the V2 router for one job. The
 * constructor gets or creates the router process for the port, keeps the model and options, gives
 * the job a fresh id and makes two clients carrying the router's key and that id: a data client
 * with a five-minute timeout and a control client with sixty seconds. Compute posts samples on the
 * data client and, after a failure, calls Reacquire before trying again.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using Serilog;
using Obratia.Llm.Router;

namespace Obratia.Llm;

public sealed partial class RouterV2OnnxEmbedder
{
  RouterV2OnnxEmbedder(int routerPort, string model, OnnxEmbedderParams p, bool allowDuplicate, bool requireGpu, bool useGpu)
  {
    var router = RouterV2Process.GetOrCreate(routerPort, ModelPaths.DefaultModelPath);
    _routerUrl = router.Url;
    _model = model;
    _params = p;
    _allowDuplicate = allowDuplicate;
    _requireGpu = requireGpu;
    _useGpu = useGpu;
    // Must come before NewClient, which adds it as a header to each client.
    _jobId = Guid.NewGuid().ToString("N");
    _data = NewClient(router.ApiKey, TimeSpan.FromMinutes(5));
    _control = NewClient(router.ApiKey, TimeSpan.FromSeconds(60));
    // Both times are infinite, so the timer is created stopped.
    _heartbeat = new Timer(OnHeartbeatTimer, null, Timeout.Infinite, Timeout.Infinite);
  }

  HttpClient NewClient(string apiKey, TimeSpan timeout)
  {
    var client = new HttpClient { Timeout = timeout };
    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", apiKey);
    client.DefaultRequestHeaders.Add(RouterProtocol.JobHeader, _jobId);
    return client;
  }

  /// <summary>
  /// One embedding of mono samples at <see cref="SampleRate"/>: the raw float32 samples go to the
  /// leased instance's /onnx/embed and the embedding comes back as raw float32. A failed call
  /// reacquires once and is tried again.
  /// </summary>
  public float[] Compute(ReadOnlySpan<float> samples)
  {
    // Built once and sent on every attempt; e.g. 16000 samples give 64000 bytes.
    var body = new byte[samples.Length * sizeof(float)];
    System.Runtime.InteropServices.MemoryMarshal.AsBytes(samples).CopyTo(body);
    // Ends by returning, or by the exception escaping once attempt reaches MaxAttempts or the
    // embedder is disposed.
    for (int attempt = 1; ; attempt++)
    {
      int generation = Volatile.Read(ref _generation);
      long t0 = Stopwatch.GetTimestamp();
      try
      {
        using var content = new ByteArrayContent(body);
        content.Headers.ContentType = new MediaTypeHeaderValue(OnnxServerProtocol.OctetStream);
        using var request = new HttpRequestMessage(HttpMethod.Post, _routerUrl + OnnxServerProtocol.EmbedPath.TrimStart('/')) { Content = content };
        using var resp = _data.Send(request);
        if (!resp.IsSuccessStatusCode)
          throw new Exception($"onnx embed failed HTTP {(int)resp.StatusCode}: {ReadString(resp)}");
        var embedding = ReadFloats(resp);
        // A dynamic graph reports its length only with its first output.
        if (_info.Dim == 0) _info.Dim = embedding.Length;
        return Count(t0, embedding);
      }
      catch (Exception e) when (attempt < MaxAttempts && !_disposed)
      {
        Log.Warning("V2 onnx embed for job {job} failed ({message}); reacquiring", _jobId, e.Message);
        Reacquire(generation);
      }
    }
  }
}
