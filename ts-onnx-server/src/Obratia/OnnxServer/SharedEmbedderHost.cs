using System.Collections.Concurrent;
using System.Diagnostics;
using Serilog;
using Obratia.Llm;

namespace Obratia.OnnxServer;

/// <summary>
/// The server's embedder: one loaded ONNX model shared by every client through the embed endpoint. Embed
/// requests are funnelled through a gate that admits at most the configured concurrency (at least one).
/// Per-job ONNX time is recorded so all the jobs sharing the server can be reported against the one model
/// held resident.
/// </summary>
internal sealed class SharedEmbedderHost : IDisposable
{
    private readonly ISpeakerEmbedder _embedder;
    private readonly SemaphoreSlim _gate;
    private readonly ConcurrentDictionary<string, JobStats> _jobs = new();

    public OnnxEmbedderInfo Info { get; }

    public SharedEmbedderHost(OnnxServerOptions o)
    {
        var provider = o.UseGpu
            ? DiarizationProviders.PreferredAccelerated().Embedding
            : "cpu";
        var p = o.Embedder;
        var bucketing = EmbedBucketing.Resolve(provider, p.BucketSeconds, p.BucketFill);
        var frontend = string.Equals(p.WeSpeakerFrontend, "sherpa", StringComparison.OrdinalIgnoreCase)
            ? WeSpeakerFrontend.SherpaCompat : WeSpeakerFrontend.Reference;

        if (!File.Exists(o.ModelPath))
            throw new FileNotFoundException("ONNX model not found: " + o.ModelPath);

        var clock = Stopwatch.StartNew();
        _embedder = SpeakerEmbedder.Open(o.ModelPath, p.Threads, provider, frontend, bucketing,
            p.GraphSeconds, o.DeviceId, out var effectiveProvider);
        // A configured concurrency of zero or less still admits one request, so the gate never
        // blocks every request.
        _gate = new SemaphoreSlim(Math.Max(1, o.MaxConcurrency));

        // A waveform embedder serving CoreML rungs reports the CoreML provider; otherwise the provider the
        // session's options resolved to is reported.
        var accelerated = _embedder is WaveformEmbedder { CoreMlRungs: true };

        Info = new OnnxEmbedderInfo
        {
            Model = o.Model,
            Name = _embedder.Name,
            Dim = _embedder.Dim,
            SampleRate = _embedder.SampleRate,
            Provider = accelerated ? "coreml" : effectiveProvider,
            Bucketing = (_embedder as WaveformEmbedder)?.Bucketing.ToString() ?? "n/a",
            GraphSeconds = (_embedder as WaveformEmbedder)?.GraphSeconds ?? 0,
        };

        Log.Information("onnx embedder {model} loaded in {ms:F0} ms from {path}: name={name} dim={dim} provider={provider} bucket={bucket} graphs={graphs}s threads={threads} maxConcurrency={n}",
            o.Model, clock.Elapsed.TotalMilliseconds, o.ModelPath, Info.Name, Info.Dim, Info.Provider, Info.Bucketing, Info.GraphSeconds, p.Threads, Math.Max(1, o.MaxConcurrency));
    }

    /// <summary>
    /// Embed one clip for <paramref name="jobId"/>. Requests queue through the gate, which admits at most the
    /// configured concurrency. Returns null when the clip is below the embedder's minimum length (the caller
    /// keeps its own default embedding).
    /// </summary>
    public async Task<float[]?> EmbedAsync(string jobId, float[] samples, CancellationToken token)
    {
        await _gate.WaitAsync(token);
        // Timing starts after the gate is entered, so queue wait is not charged to the job.
        var start = Stopwatch.GetTimestamp();
        try
        {
            var embedding = _embedder.Compute(samples);
            // Info is shared, so /onnx/info shows dim 0 until the first embedding is computed.
            if (embedding != null && Info.Dim <= 0)
                Info.Dim = embedding.Length; // dynamic graphs report dim 0 until the first output arrives
            return embedding;
        }
        finally
        {
            // The gate is released before the stats update so the next request is not held up by
            // bookkeeping.
            _gate.Release();
            // Failed and below-minimum calls are counted too, since this runs in finally.
            var stats = _jobs.GetOrAdd(jobId, _ => new JobStats());
            // Interlocked keeps the counters correct when the same job runs concurrent embeds.
            Interlocked.Increment(ref stats.Calls);
            Interlocked.Add(ref stats.Ticks, Stopwatch.GetTimestamp() - start);
        }
    }

    /// <summary>
    /// A client finished (or abandoned) its batch: log what the job's work cost against the one shared
    /// model, then drop the attribution record.
    /// </summary>
    public void Release(string jobId)
    {
        // TryRemove makes release one-shot; a later embed with the same id starts a fresh record.
        if (_jobs.TryRemove(jobId, out var stats))
            Log.Information("released onnx job {job}: {calls} embeddings, {sec:F1} s in the model",
                jobId, stats.Calls, (double)stats.Ticks / Stopwatch.Frequency);
        else
            Log.Information("released onnx job {job} (no embeddings)", jobId);
    }

    public void Dispose()
    {
        // An embedder dispose failure is only logged, so the gate is still disposed.
        try { _embedder.Dispose(); }
        catch (Exception e) { Log.Warning("embedder dispose failed: {message}", e.Message); }
        _gate.Dispose();
    }

    private sealed class JobStats
    {
        public long Calls;
        public long Ticks;
    }
}
