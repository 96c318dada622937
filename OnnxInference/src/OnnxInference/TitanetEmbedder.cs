using System.Collections.Concurrent;
using System.Globalization;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

namespace OnnxInference;

/// <summary>Training-time windowing/feature metadata stored in the ONNX file's custom metadata
/// by the exporter; values read from the file, not hardcoded.</summary>
public sealed record TitanetMetadata(
    int SampleRate,
    int FeatDim,
    int OutputDim,
    float WindowSizeMs,
    float WindowStrideMs,
    string WindowType,
    string FeatureNormalizeType,
    string Framework);

/// <summary>
/// NeMo TitaNet speaker embedding: log-mel fbank with per-feature utterance normalization,
/// features [1,D,T] plus a length input.
/// </summary>
public sealed class TitanetEmbedder : ISpeakerEmbedder, IDisposable
{
    private readonly InferenceSession _session;
    // KaldiFbank is not thread-safe; one instance per worker thread.
    private readonly ThreadLocal<KaldiFbank> _fbanks;
    private readonly string _inputFeatures, _inputLength, _outputEmbeddings;

    /// <summary>The metadata read from the ONNX file.</summary>
    public TitanetMetadata Metadata { get; }
    public int Dim => Metadata.OutputDim;
    public int SampleRate => Metadata.SampleRate;

    private KaldiFbank Fbank => _fbanks.Value!;


    // Per-phase wallclock accounting: Compute is thread-safe (per-thread front-end), so the counters
    // accumulate atomically across parallel callers.
    private long _frontendTicks, _inferenceTicks, _calls;
    public double FrontendSeconds => System.Threading.Interlocked.Read(ref _frontendTicks) / (double)System.Diagnostics.Stopwatch.Frequency;
    public double InferenceSeconds => System.Threading.Interlocked.Read(ref _inferenceTicks) / (double)System.Diagnostics.Stopwatch.Frequency;
    public long ComputeCalls => System.Threading.Interlocked.Read(ref _calls);

    /// <summary>The ONNX metadata framework, else plain nemo.</summary>
    public string Name => Metadata.Framework.Length > 0 ? Metadata.Framework : "nemo";

    public TitanetEmbedder(string modelPath, int numThreads = 4, string provider = "cpu")
        : this(new InferenceSession(modelPath, SpeakerEmbedder.CreateOptions(numThreads, provider)))
    {
    }

    /// <summary>
    /// Wraps an already-created InferenceSession (any execution-provider setup); this class owns and
    /// disposes it.
    /// </summary>
    public TitanetEmbedder(InferenceSession session)
    {
        _session = session;

        Metadata = ReadMetadata(_session);
        // Only "per_feature" is accepted, because Compute applies NormalizePerFeature and nothing
        // else. This is checked before the inputs.
        if (Metadata.FeatureNormalizeType != "per_feature")
            throw new NotSupportedException($"unsupported feature_normalize_type '{Metadata.FeatureNormalizeType}'");

        var inputs = _session.InputNames;
        // Inputs are taken by position: the first holds the features and the second the length.
        if (inputs.Count != 2) throw new InvalidOperationException($"expected 2 model inputs, got {inputs.Count}");
        _inputFeatures = inputs[0];
        _inputLength = inputs[1];

        var outputs = _session.OutputNames;
        // With two outputs, the second is taken as the embedding.
        _outputEmbeddings = outputs.Count switch { 1 => outputs[0], 2 => outputs[1], _ => throw new InvalidOperationException($"unexpected output count {outputs.Count}") };
        var fbankOptions = FbankOptions.ForNeMoSpeakerEmbedding(Metadata.SampleRate, Metadata.FeatDim,
            Metadata.WindowSizeMs, Metadata.WindowStrideMs, Metadata.WindowType);
        _fbanks = new ThreadLocal<KaldiFbank>(() => new KaldiFbank(fbankOptions));
    }

    private static TitanetMetadata ReadMetadata(InferenceSession session)
    {
        var custom = session.ModelMetadata.CustomMetadataMap;
        // There are no fallbacks here; a missing key throws. An empty value is passed through, and
        // the int.Parse and float.Parse calls below throw on it.
        string Required(string key) =>
            custom.TryGetValue(key, out var v) ? v : throw new InvalidOperationException($"model metadata is missing '{key}'");

        return new TitanetMetadata(
            int.Parse(Required("sample_rate")),
            int.Parse(Required("feat_dim")),
            int.Parse(Required("output_dim")),
            float.Parse(Required("window_size_ms"), CultureInfo.InvariantCulture),
            float.Parse(Required("window_stride_ms"), CultureInfo.InvariantCulture),
            Required("window_type"),
            Required("feature_normalize_type"),
            custom.TryGetValue("framework", out var fw) ? fw : "");
    }

    public float[]? Compute(ReadOnlySpan<float> samples)
    {
        long t0 = System.Diagnostics.Stopwatch.GetTimestamp();
        float[] feats;
        int frames;
        feats = Fbank.Compute(samples, out frames);
        // Normalizes in place per coefficient over the whole utterance. This is skipped when there
        // are no frames.
        if (frames > 0)
            KaldiFbank.NormalizePerFeature(feats, frames, Fbank.FeatureDim);
        System.Threading.Interlocked.Add(ref _frontendTicks, System.Diagnostics.Stopwatch.GetTimestamp() - t0);
        // No frames gives null, and the call is not counted; the front-end time is still added.
        if (frames <= 0) return null;

        System.Threading.Interlocked.Increment(ref _calls);
        return ComputeFromNormalizedFeatures(feats, frames);
    }

    /// <summary>Fbank stage only (normalized features = ComputeFeatures + NormalizePerFeature),
    /// so the front end can be cached and run separately from inference.</summary>
    public float[] ComputeFeatures(ReadOnlySpan<float> samples, out int numFrames) =>
        Fbank.Compute(samples, out numFrames);

    /// <summary>
    /// Expects a row-major [T, D] matrix that is already per-feature normalized, as ComputeFeatures
    /// plus NormalizePerFeature produce.
    /// </summary>
    public float[] ComputeFromNormalizedFeatures(ReadOnlySpan<float> feats, int numFrames)
    {
        long t0 = System.Diagnostics.Stopwatch.GetTimestamp();
        // One Run call, two inputs (features [1,D,T], length [1]), one embedding output.
        int featureDim = Fbank.FeatureDim;
        // Transposes to [1, D, T]. For example, with T=3 and D=2, feats[2] (frame 1, coefficient
        // 0) goes to buf[0*3+1] = buf[1].
        var tensor = new DenseTensor<float>(new[] { 1, featureDim, numFrames });
        var buf = tensor.Buffer.Span;
        for (int f = 0; f < numFrames; f++)
            for (int d = 0; d < featureDim; d++)
                buf[d * numFrames + f] = feats[f * featureDim + d]; // [d,t] = [t*D + d]

        // The length is an int64 tensor of shape [1] holding T, so the model sees every frame as
        // valid.
        var lengthTensor = new DenseTensor<long>(new[] { 1 });
        lengthTensor.Buffer.Span[0] = numFrames;

        var inputs = new List<NamedOnnxValue>
        {
            NamedOnnxValue.CreateFromTensor(_inputFeatures, tensor),
            NamedOnnxValue.CreateFromTensor(_inputLength, lengthTensor),
        };
        // Held across Run and until results is disposed, because _g is declared first.
        using var _g = CudaGraphGate.Run();
        using var results = _session.Run(inputs, new[] { _outputEmbeddings });
        var emb = results[0].AsEnumerable<float>().ToArray();
        System.Threading.Interlocked.Add(ref _inferenceTicks, System.Diagnostics.Stopwatch.GetTimestamp() - t0);
        return emb;
    }

    public void Dispose()
    {
        _fbanks.Dispose();
        // The session teardown runs under the CUDA graph gate, like the forward pass.
        using var _ = CudaGraphGate.Run();
        _session.Dispose();
    }
}
