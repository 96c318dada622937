using System.Collections.Concurrent;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

namespace OnnxInference;

/// <summary>
/// Exporter-authored metadata read from a WeSpeaker ONNX file. The file is the source of truth for
/// the front-end parameters; missing keys fall back to defaults (16 kHz, the model's static tensor
/// shapes) so a model without these keys needs no re-export.
/// </summary>
public sealed record WeSpeakerMetadata(
    int SampleRate,
    int FeatDim,
    int OutputDim,
    string Framework,
    string Language,
    bool NormalizeSamples,
    string FeatureNormalizeType);

/// <summary>
/// WeSpeaker speaker-embedding model. Input <c>feats</c> [B,T,D], output <c>embs</c> [B,E]; no length
/// input. Front end: float PCM optionally scaled by 2^15, Kaldi-style fbank, then an optional
/// subtraction of the time-mean per coefficient.
/// </summary>
public sealed class WeSpeakerEmbedder : ISpeakerEmbedder, IDisposable
{
    // Kaldi's scale for 16-bit PCM input (2^15); the PCM contract here is float [-1,1].
    private const float KaldiScale = 32768f;

    private readonly InferenceSession _session;
    // KaldiFbank is not thread-safe; one instance per worker thread.
    private readonly ThreadLocal<KaldiFbank> _fbanks;
    private readonly string _inputFeatures;
    private readonly string _outputEmbeddings;
    private readonly bool _subtractMean;
    private readonly bool _scaleSamples;

    public WeSpeakerMetadata Metadata { get; }
    public WeSpeakerFrontend Frontend { get; }
    public int Dim => Metadata.OutputDim;
    public int SampleRate => Metadata.SampleRate;

    private KaldiFbank Fbank => _fbanks.Value!;


    // Per-phase wallclock accounting: Compute is thread-safe (per-thread front-end), so the counters
    // accumulate atomically across parallel callers.
    private long _frontendTicks, _inferenceTicks, _calls;
    public double FrontendSeconds => System.Threading.Interlocked.Read(ref _frontendTicks) / (double)System.Diagnostics.Stopwatch.Frequency;
    public double InferenceSeconds => System.Threading.Interlocked.Read(ref _inferenceTicks) / (double)System.Diagnostics.Stopwatch.Frequency;
    public long ComputeCalls => System.Threading.Interlocked.Read(ref _calls);

    /// <summary>The ONNX metadata framework, else plain wespeaker.</summary>
    public string Name => Metadata.Framework.Length > 0 ? Metadata.Framework : "wespeaker";

    public WeSpeakerEmbedder(string modelPath, int numThreads = 4, string provider = "cpu",
        WeSpeakerFrontend frontend = WeSpeakerFrontend.Reference)
        : this(new InferenceSession(modelPath, SpeakerEmbedder.CreateOptions(numThreads, provider)), frontend)
    {
    }

    /// <summary>
    /// Wraps an already-created InferenceSession (any execution-provider setup); this class owns and
    /// disposes it.
    /// </summary>
    public WeSpeakerEmbedder(InferenceSession session, WeSpeakerFrontend frontend = WeSpeakerFrontend.Reference)
    {
        _session = session;
        Frontend = frontend;

        var inputs = _session.InputNames;
        // The model must have exactly one input and one output; their names are taken by position,
        // so any names the exporter chose are accepted.
        if (inputs.Count != 1) throw new InvalidOperationException($"a WeSpeaker model takes exactly one input (feats [B,T,D]), got {inputs.Count}");
        _inputFeatures = inputs[0];

        var outputs = _session.OutputNames;
        if (outputs.Count != 1) throw new InvalidOperationException($"a WeSpeaker model produces exactly one output (embs [B,D]), got {outputs.Count}");
        _outputEmbeddings = outputs[0];

        // Reads metadata after the names are resolved, because the size fallbacks come from these
        // two tensors' static shapes.
        Metadata = ReadMetadata(_session, _inputFeatures, _outputEmbeddings);

        // 3D-Speaker checkpoints take unscaled [-1,1] samples and their own fbank options.
        var speaker3D = Metadata.Framework == "3d-speaker";
        // The mean subtraction always runs in Reference mode; otherwise only for "global-mean".
        _subtractMean = frontend == WeSpeakerFrontend.Reference ||
                        Metadata.FeatureNormalizeType == "global-mean";
        // Reference mode scales by 2^15 unless the framework is "3d-speaker". Otherwise samples
        // are scaled only when normalize_samples is "0". For example, 0.5 becomes 16384.
        _scaleSamples = frontend == WeSpeakerFrontend.Reference
            ? !speaker3D
            : !Metadata.NormalizeSamples; // otherwise follow the model's normalize_samples flag

        var fbankOptions = frontend == WeSpeakerFrontend.Reference
            ? (speaker3D ? FbankOptions.For3DSpeaker(Metadata.SampleRate, Metadata.FeatDim)
                         : FbankOptions.ForWeSpeaker(Metadata.SampleRate, Metadata.FeatDim))
            : FbankOptions.ForWeSpeakerSherpaCompat(Metadata.SampleRate, Metadata.FeatDim);
        // The factory captures fbankOptions, and each thread builds its own KaldiFbank the first
        // time it reads Fbank.
        _fbanks = new ThreadLocal<KaldiFbank>(() => new KaldiFbank(fbankOptions));
    }

    private static WeSpeakerMetadata ReadMetadata(InferenceSession session, string inputName, string outputName)
    {
        var custom = session.ModelMetadata.CustomMetadataMap;
        // An empty metadata value counts as missing and takes the fallback.
        string Get(string key, string fallback) => custom.TryGetValue(key, out var v) && v.Length > 0 ? v : fallback;

        // Both fallbacks are resolved before the metadata is read, so the input needs a static
        // axis 2 and the output a static axis 1 even when feature_dim and output_dim are present.
        int featFallback = StaticDim(session.InputMetadata, inputName, 2)
            ?? throw new InvalidOperationException("cannot determine the feature dimension: model input has no static [.., .., D]");
        int outFallback = StaticDim(session.OutputMetadata, outputName, 1)
            ?? throw new InvalidOperationException("cannot determine the embedding dimension: model output has no static [.., D]");

        return new WeSpeakerMetadata(
            int.Parse(Get("sample_rate", "16000")),
            int.Parse(Get("feature_dim", featFallback.ToString())),
            int.Parse(Get("output_dim", outFallback.ToString())),
            Get("framework", ""),
            Get("language", ""),
            Get("normalize_samples", "1") != "0", // trust the model's flag
            Get("feature_normalize_type", ""));
    }

    /// <summary>
    /// Returns null when the tensor is absent, the axis is out of range, or the size is
    /// non-positive (symbolic).
    /// </summary>
    private static int? StaticDim(IReadOnlyDictionary<string, NodeMetadata> meta, string name, int axis)
    {
        if (!meta.TryGetValue(name, out var node)) return null;
        var dims = node.Dimensions;
        if (axis >= dims.Length) return null;
        return dims[axis] > 0 ? dims[axis] : null;
    }

    public float[]? Compute(ReadOnlySpan<float> samples)
    {
        // Front-end time covers the fbank and the mean subtraction, and it is recorded even when
        // no frames result.
        long t0 = System.Diagnostics.Stopwatch.GetTimestamp();
        float[] feats;
        int frames;
        feats = ComputeFeatures(samples, out frames);
        if (frames > 0 && _subtractMean)
            KaldiFbank.SubtractGlobalMean(feats.AsSpan(), frames, Fbank.FeatureDim);
        System.Threading.Interlocked.Add(ref _frontendTicks, System.Diagnostics.Stopwatch.GetTimestamp() - t0);
        // With no frames there is nothing to normalize or run; the result is null and the call is
        // not counted.
        if (frames <= 0) return null;

        // Only calls that reach inference are counted. Direct ComputeFromNormalizedFeatures calls
        // add inference time but do not change ComputeCalls.
        System.Threading.Interlocked.Increment(ref _calls);
        return ComputeFromNormalizedFeatures(feats, frames);
    }

    /// <summary>Fbank stage only: the (optionally kaldi-scaled) fbank without the per-utterance
    /// mean normalization, so the front end can be cached and run separately from inference.</summary>
    public float[] ComputeFeatures(ReadOnlySpan<float> samples, out int numFrames)
    {
        // Unscaled samples go straight to the fbank without a copy.
        if (!_scaleSamples) return Fbank.Compute(samples, out numFrames);
        var scaled = new float[samples.Length];
        for (int i = 0; i < samples.Length; i++)
            scaled[i] = samples[i] * KaldiScale;
        return Fbank.Compute(scaled, out numFrames);
    }

    /// <summary>Inference over an already mean-normalized flat [T, FeatureDim] matrix: one feats
    /// tensor, one Run.</summary>
    public float[] ComputeFromNormalizedFeatures(ReadOnlySpan<float> feats, int numFrames)
    {
        long t0 = System.Diagnostics.Stopwatch.GetTimestamp();
        int featureDim = Fbank.FeatureDim;
        // feats must hold at least numFrames * featureDim values, or the Slice throws; anything
        // past that is ignored.
        var tensor = new DenseTensor<float>(new[] { 1, numFrames, featureDim });
        // [T,d] row-major input — direct block copy, no transpose.
        feats.Slice(0, numFrames * featureDim).CopyTo(tensor.Buffer.Span);

        var inputs = new List<NamedOnnxValue> { NamedOnnxValue.CreateFromTensor(_inputFeatures, tensor) };
        // _g is declared before results, so results are disposed while the gate is still held.
        using var _g = CudaGraphGate.Run();
        using var results = _session.Run(inputs, new[] { _outputEmbeddings });
        // Copies the output into a managed array before results is disposed.
        var emb = results[0].AsEnumerable<float>().ToArray();
        System.Threading.Interlocked.Add(ref _inferenceTicks, System.Diagnostics.Stopwatch.GetTimestamp() - t0);
        return emb;
    }

    public void Dispose()
    {
        _fbanks.Dispose();
        // The session teardown runs under the CUDA graph gate, like the forward pass.
        using var _ = CudaGraphGate.Run();
        // Disposing the session is the last step in Dispose and runs inside the gate.
        _session.Dispose();
    }
}
