using System.Collections.Concurrent;
using System.Diagnostics;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;
using Serilog;

namespace OnnxInference;

/// <summary>
/// An embedding model that reads raw waveform: a graph with no feature extractor in front,
/// taking <c>[batch, samples]</c> instead of log-mel.
/// </summary>
public sealed class WaveformEmbedder : ISpeakerEmbedder
{
    private readonly InferenceSession _session;
    private readonly string _input;
    private readonly string _output;
    private readonly int _fixedLength;
    private readonly EmbedBucketing _bucketing;
    private readonly RunOptions _runOptions;
    private int _dim;

    /// <summary>Below this the clip is too short to embed.</summary>
    private const int MinSamples = 400;

    // Per-rung CUDA graphs ride beside the dynamic session: each replays one fixed shape, so a
    // rung whose graph is missing or has failed runs the dynamic session instead. Captures,
    // replays and disposal happen on a worker thread that owns the graphs.
    private readonly double _graphSeconds;
    private readonly CudaGraphThread? _graphThread;
    private readonly ConcurrentDictionary<int, CudaGraphRung> _graphs = [];

    // CoreML rungs: each rung is its own CoreML session, built in the background so the first
    // compute answers at once. A rung still warming or failed falls to the dynamic session,
    // which stays open as the other rungs' fallback and for over-length calls.
    private readonly bool _coreMlOn;
    private readonly ConcurrentDictionary<int, CoreMlRung?> _coreMl = [];
    private readonly ConcurrentBag<CoreMlRung> _coreMlRetired = [];
    private readonly Task? _coreMlBuild;
    private readonly CancellationTokenSource _coreMlCancel = new();
    // Every compute is counted on one rung: 0 is the over-length tail, bigger than any rung.
    // Misses count the computes that found their rung not serving.
    private readonly ConcurrentDictionary<int, long> _rungCalls = [];
    private readonly ConcurrentDictionary<int, long> _rungMisses = [];

    /// <param name="coreMlRungs">
    /// Build each rung as its own CoreML session, in the background, looked up by rung at compute.
    /// </param>
    public WaveformEmbedder(InferenceSession session, EmbedBucketing? bucketing = null, string effectiveProvider = "cpu", string? modelPath = null, int numThreads = 4, double graphSeconds = 0, int deviceId = 0, bool coreMlRungs = false)
    {
        _session = session;
        _input = session.InputNames[0];
        _output = session.OutputNames[0];
        var shape = session.InputMetadata[_input].Dimensions;
        // A positive last dimension means a fixed-length graph; a symbolic or negative one is
        // stored as 0, meaning any length.
        _fixedLength = shape.Length > 0 && shape[^1] > 0 ? shape[^1] : 0;
        var output = session.OutputMetadata[_output].Dimensions;
        // -1 marks a dimension unknown from metadata; Compute fills it from the first
        // dynamic-session result.
        _dim = output.Length > 0 && output[^1] > 0 ? output[^1] : -1;
        // A fixed-length model ignores bucketing, since Fit already gives every clip the one
        // length the graph takes.
        _bucketing = _fixedLength > 0 ? EmbedBucketing.Off : bucketing ?? EmbedBucketing.Off;
        _runOptions = DiarizationProviders.CreateRunOptions(effectiveProvider, deviceId);

        var symbolic = session.InputMetadata[_input].SymbolicDimensions;
        // Graphs need a known output size and both input dimensions named symbolically, so each
        // rung can bind its own concrete length.
        if (graphSeconds > 0 && modelPath != null && effectiveProvider == "cuda" && _bucketing.Enabled &&
            _dim > 0 && symbolic.Length == 2 && symbolic.All(s => !string.IsNullOrEmpty(s)))
        {
            _graphSeconds = graphSeconds;
            var built = Stopwatch.StartNew();
            _graphThread = new CudaGraphThread("embedder cuda graphs");
            // Held across all captures so dynamic-session runs wait rather than interleave with a
            // capture.
            using var capturing = CudaGraphGate.Capture();
            // Only rungs up to graphSeconds get a graph; longer padded lengths always use the
            // dynamic session.
            foreach (var seconds in _bucketing.Rungs.Where(r => r <= graphSeconds))
            {
                var n = EmbedBucketing.RungSamples(seconds, SampleRate);
                try
                {
                    // Built and warmed on the worker thread, since captures and replays must stay
                    // on the thread that owns the graph.
                    _graphs[n] = _graphThread.Invoke(() =>
                    {
                        var rung = new CudaGraphRung(modelPath, numThreads, _input, _output, symbolic, n, _dim, deviceId);
                        try { rung.Warm(); return rung; }
                        catch { rung.Dispose(); throw; }
                    });
                }
                catch (Exception ex)
                {
                    // A failed rung is simply absent from _graphs; Compute then takes the dynamic
                    // session for that length.
                    Log.Warning("embedder: CUDA graph for {s:F1}s unavailable, using the dynamic session ({message})", seconds, ex.Message);
                }
            }
            Log.Debug("embedder: {n} CUDA graph(s) up to {s}s captured in {ms:F0} ms", _graphs.Count, graphSeconds, built.Elapsed.TotalMilliseconds);
        }
        else if (coreMlRungs && graphSeconds > 0 && modelPath != null && _bucketing.Enabled &&
                 symbolic.Length == 2 && symbolic.All(s => !string.IsNullOrEmpty(s)))
        {
            _graphSeconds = graphSeconds;
            _coreMlOn = true;
            var rungs = _bucketing.Rungs.Where(r => r <= graphSeconds)
                .Select(r => EmbedBucketing.RungSamples(r, SampleRate)).ToList();
            // Seeding every rung length with 0 misses also marks which lengths count as rungs in
            // Compute.
            foreach (var n in rungs) _rungMisses[n] = 0;
            var token = _coreMlCancel.Token;
            _coreMlBuild = Task.Run(() =>
            {
                var built = Stopwatch.StartNew();
                var attempt = 0;
                // Wait up to two seconds for the first computes, so the build can start with
                // the rung they asked for.
                while (attempt < 20 && !token.IsCancellationRequested && rungs.All(x => _rungMisses[x] == 0))
                {
                    Thread.Sleep(100);
                    attempt++;
                }
                // The rung with the most misses goes first; while nothing has missed, the
                // smallest rung does.
                while (rungs.Count > 0 && !token.IsCancellationRequested)
                {
                    var n = rungs.MaxBy(x => _rungMisses[x]);
                    // With no misses at all MaxBy returns an arbitrary rung, so the smallest is
                    // chosen explicitly.
                    if (_rungMisses[n] == 0) n = rungs.Min();
                    rungs.Remove(n);
                    // Each rung gets two tries.
                    for (var tryNumber = 1; tryNumber <= 2; tryNumber++)
                    {
                        CoreMlRung? rung = null;
                        try
                        {
                            rung = new(modelPath, numThreads, _input, _output, symbolic, n);
                            rung.Warm();
                            // Published only after Warm succeeds, so Compute never picks up a cold
                            // or half-built session.
                            _coreMl[n] = rung;
                            break;
                        }
                        catch (Exception ex)
                        {
                            // rung is null when the constructor itself threw, hence the null
                            // check.
                            rung?.Dispose();
                            if (tryNumber == 2)
                                Log.Warning("embedder: CoreML rung for {s:F1}s unavailable, using the cpu ({message})", n / (double)SampleRate, ex.Message);
                        }
                    }
                }
                Log.Information("embedder: {n} CoreML rung(s) up to {s}s built in {ms:F0} ms, in the background", _coreMl.Count, graphSeconds, built.Elapsed.TotalMilliseconds);
            });
        }
    }

    /// <summary>The longest clip the capture built a rung for; 0 when none was.</summary>
    public double GraphSeconds => _graphs.Count > 0 || _coreMlOn ? _graphSeconds : 0;

    /// <summary>Rungs are CoreML sessions, built or still building in the background.</summary>
    internal bool CoreMlRungs => _coreMlOn;

    /// <summary>Blocks until the CoreML rung build finishes, for a caller that wants them serving before timing.</summary>
    internal void WaitForCoreMlRungs() => _coreMlBuild?.Wait();

    /// <summary>CoreML rungs serving now, for a caller that waited on the build.</summary>
    internal int CoreMlRungCount => _coreMl.Count(kv => kv.Value != null);

    /// <summary>The rungs <see cref="Compute"/> pads a clip to; off for a fixed-shape model.</summary>
    public EmbedBucketing Bucketing => _bucketing;

    public int Dim => _dim;
    public int SampleRate => 16000;
    public string Name => "waveform";

    private long _inferenceTicks;
    private long _calls;
    private long _cpuTicks;
    private long _cpuCalls;

    public double FrontendSeconds => 0;
    public double InferenceSeconds => Interlocked.Read(ref _inferenceTicks) / (double)Stopwatch.Frequency;
    public long ComputeCalls => Interlocked.Read(ref _calls);

    /// <returns>One embedding, or null when the clip is too short.</returns>
    public float[]? Compute(ReadOnlySpan<float> samples)
    {
        // Shorter clips return null instead of an embedding; callers must handle that despite the
        // interface signature.
        if (samples.Length < MinSamples) return null;
        if (_fixedLength > 0)
            samples = Fit(samples, _fixedLength);
        else
            samples = _bucketing.Apply(samples, SampleRate);

        // CoreML rungs answer by the padded length, on the caller's thread; lengths the
        // bucketing leaves alone and rungs still warming take the session below.
        if (_coreMlOn)
        {
            // 0 is the over-length bucket: its lengths vary, so they are counted together.
            var isRung = _rungMisses.ContainsKey(samples.Length);
            // Rung lengths are counted by length; anything else is counted under 0.
            _rungCalls.AddOrUpdate(isRung ? samples.Length : 0, 1, (_, c) => c + 1);
            var hit = _coreMl.TryGetValue(samples.Length, out var rung);
            // Only real rung lengths with no rung entry are misses; these steer the background
            // build order.
            if (!hit && isRung)
                _rungMisses.AddOrUpdate(samples.Length, 1, (_, c) => c + 1);
            if (rung != null)
            {
                var timed = Stopwatch.GetTimestamp();
                try
                {
                    var output = rung.Run(samples);
                    Interlocked.Add(ref _inferenceTicks, Stopwatch.GetTimestamp() - timed);
                    Interlocked.Increment(ref _calls);
                    return output;
                }
                catch (Exception ex)
                {
                    // TryUpdate against the same rung lets only one of several concurrently
                    // failing callers retire and log it; the others still fall through to the
                    // session.
                    if (_coreMl.TryUpdate(samples.Length, null, rung))
                    {
                        Log.Warning("embedder: CoreML rung for {s:F1}s failed, using the cpu ({message})", samples.Length / (double)SampleRate, ex.Message);
                        // The failed rung is kept aside and disposed with the embedder.
                        _coreMlRetired.Add(rung);
                    }
                }
            }
        }

        // A CUDA graph replays a fixed shape: the rung's own graph when one is serving. A replay
        // that faults takes the graph out of service and this call runs the dynamic session.
        if (_graphs.TryGetValue(samples.Length, out var graph) && graph != null)
        {
            var timed = Stopwatch.GetTimestamp();
            float[]? graphed = null;
            // Replays run on the graph worker's thread.
            var clip = samples.ToArray();
            try { graphed = _graphThread!.Invoke(() => graph.Run(clip)); }
            catch (Exception ex)
            {
                // The worker owns the disposal, as it owns the graph.
                if (_graphs.TryUpdate(clip.Length, null, graph))
                {
                    Log.Warning("embedder: CUDA graph for {s:F1}s failed, using the dynamic session ({message})", clip.Length / (double)SampleRate, ex.Message);
                    _graphThread!.Invoke(() => { using var _ = CudaGraphGate.Run(); graph.Dispose(); return 0; });
                }
            }
            // A null result from a failed replay falls through to the dynamic session.
            if (graphed != null)
            {
                Interlocked.Add(ref _inferenceTicks, Stopwatch.GetTimestamp() - timed);
                Interlocked.Increment(ref _calls);
                return graphed;
            }
        }

        // Copied into a fresh tensor for the session.
        var waveform = new DenseTensor<float>(new[] { 1, samples.Length });
        samples.CopyTo(waveform.Buffer.Span);
        var started = Stopwatch.GetTimestamp();
        float[] embedding;
        // The run gate keeps this inference from overlapping a CUDA graph capture.
        using (CudaGraphGate.Run())
        using (var results = _session.Run([NamedOnnxValue.CreateFromTensor(_input, waveform)], _session.OutputNames, _runOptions))
            embedding = results.First(r => r.Name == _output).AsEnumerable<float>().ToArray();
        Interlocked.Add(ref _inferenceTicks, Stopwatch.GetTimestamp() - started);
        Interlocked.Increment(ref _calls);
        if (_coreMlOn)
        {
            // Counted apart so the summary at dispose shows the calls the CoreML rungs missed.
            Interlocked.Add(ref _cpuTicks, Stopwatch.GetTimestamp() - started);
            Interlocked.Increment(ref _cpuCalls);
        }
        // Fills the dimension only when metadata left it unknown; later calls keep the first
        // value.
        if (_dim <= 0) _dim = embedding.Length;
        return embedding;
    }

    /// <summary>
    /// Crops a span out of the middle of a long clip, or repeats a short clip to
    /// <paramref name="n"/> samples.
    /// </summary>
    internal static ReadOnlySpan<float> Fit(ReadOnlySpan<float> samples, int n)
    {
        if (samples.Length == n) return samples;
        // Crop keeps the middle: 1000 samples to 600 starts at 200.
        if (samples.Length > n) return samples.Slice((samples.Length - n) / 2, n);
        // Repeated to the length rather than padded with silence, so short clips do not all
        // come out alike.
        var padded = new float[n];
        // Tiles the clip: 400 samples to 1000 gives copies at 0, 400 and 800, the last cut to 200.
        for (var at = 0; at < n; at += samples.Length)
            samples[..Math.Min(samples.Length, n - at)].CopyTo(padded.AsSpan(at));
        return padded;
    }

    public void Dispose()
    {
        // Graphs are disposed on their owning worker before that worker is shut down.
        _graphThread?.Invoke(() =>
        {
            using var scope = CudaGraphGate.Run();
            foreach (var graph in _graphs.Values)
                graph?.Dispose();
            return 0;
        });
        _graphThread?.Dispose();
        if (_coreMlOn)
        {
            // The build may still be warming a rung, so the sessions are disposed after it finishes.
            _coreMlCancel.Cancel();
            // A build fault was already logged per rung; disposal carries on regardless.
            try { _coreMlBuild?.Wait(); } catch (AggregateException) { }
            Log.Information("embedder: {rung} of {calls} call(s) on CoreML rungs, {cpu} on the cpu ({cpuSec:F1}s); by rung {byRung}",
                ComputeCalls - Interlocked.Read(ref _cpuCalls), ComputeCalls,
                Interlocked.Read(ref _cpuCalls), Interlocked.Read(ref _cpuTicks) / (double)Stopwatch.Frequency,
                string.Join(' ', _rungCalls.OrderBy(kv => kv.Key == 0 ? int.MaxValue : kv.Key)
                    .Select(kv => (kv.Key == 0 ? $">{_graphSeconds:0.#}s" : $"{kv.Key / (double)SampleRate:0.#}s") +
                        $" {kv.Value}" + (_rungMisses.TryGetValue(kv.Key, out var m) && m > 0 ? $"({m})" : ""))));
            foreach (var rung in _coreMl.Values) rung?.Dispose();
            foreach (var rung in _coreMlRetired) rung.Dispose();
        }
        _coreMlCancel.Dispose();
        // The session and run options are released only once no graph capture is in flight.
        using var quiesced = CudaGraphGate.Run();
        _runOptions.Dispose();
        _session.Dispose();
    }
}
