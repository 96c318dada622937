namespace OnnxInference;

/// <summary>
/// A speaker-embedding model behind the diarizer's embedding stage. Implementations present
/// one calling shape over log-mel and raw-waveform frontends.
/// </summary>
public interface ISpeakerEmbedder : IDisposable
{
    /// <summary>Embedding dimension, read from the model's declared output shape.</summary>
    int Dim { get; }

    /// <summary>The sample rate <see cref="Compute"/> expects.</summary>
    int SampleRate { get; }

    /// <summary>Short human label for logs: "wespeaker", "titanet" or "waveform".</summary>
    string Name { get; }

    /// <summary>One embedding from <paramref name="samples"/> of mono audio at <see cref="SampleRate"/>.</summary>
    float[] Compute(ReadOnlySpan<float> samples);

    /// <summary>Cumulative seconds spent in mel feature extraction. Zero for frontends that do not compute features.</summary>
    double FrontendSeconds => 0;

    /// <summary>Cumulative seconds of session inference across all calls.</summary>
    double InferenceSeconds => 0;

    /// <summary>Number of <see cref="Compute"/> calls.</summary>
    long ComputeCalls => 0;
}

/// <summary>Picks and opens the embedding frontend a model needs.</summary>
public static class SpeakerEmbedder
{
    /// <summary>Session options for embedding models: the given thread count, the chosen provider and device.</summary>
    public static Microsoft.ML.OnnxRuntime.SessionOptions CreateOptions(int numThreads, string provider, int deviceId = 0) =>
        DiarizationProviders.CreateSessionOptions(numThreads, provider, false, deviceId);

    /// <summary>Opens a model, choosing the frontend from its inputs and metadata.</summary>
    /// <remarks>
    /// A single input of rank 2, <c>[batch, samples]</c>, selects <see cref="WaveformEmbedder"/>,
    /// whatever the model's <c>framework</c> metadata says. Otherwise <c>framework = "wespeaker"</c>
    /// or <c>"3d-speaker"</c> selects <see cref="WeSpeakerEmbedder"/>, <c>"nemo"</c> selects
    /// <see cref="TitanetEmbedder"/>, and a model without the key is read as log-mel when it
    /// has a single input.
    /// </remarks>
    public static ISpeakerEmbedder Open(string modelPath, int numThreads = 4, string provider = "cpu", WeSpeakerFrontend weSpeakerFrontend = WeSpeakerFrontend.Reference, EmbedBucketing? bucketing = null, double graphSeconds = 0, int deviceId = 0) =>
        Open(modelPath, numThreads, provider, weSpeakerFrontend, bucketing, graphSeconds, deviceId, out _);

    /// <summary>
    /// Opens a model and reports, in <paramref name="effective"/>, the provider the session runs on.
    /// </summary>
    public static ISpeakerEmbedder Open(string modelPath, int numThreads, string provider, WeSpeakerFrontend weSpeakerFrontend, EmbedBucketing? bucketing, double graphSeconds, int deviceId, out string effective)
    {
        // With CoreML rungs the rungs get sessions of their own, so the dynamic session opens
        // on the cpu. Only a waveform model builds rungs, so a model that fails this check is
        // reopened on the requested provider rather than left on the cpu.
        var rungs = graphSeconds > 0 && string.Equals(provider, "coreml", StringComparison.OrdinalIgnoreCase) &&
                    (bucketing ?? EmbedBucketing.Resolve(provider)).Enabled;
        // The dynamic session opens on the cpu only when CoreML rungs are wanted; otherwise it
        // goes straight to the requested provider, and effective reports what the options resolved
        // to.
        var session = OpenSession(modelPath, numThreads, rungs ? "cpu" : provider, deviceId, out effective);
        // A non-waveform model never builds rungs, so leaving it on the cpu would cost it the
        // requested provider; it is reopened there and rungs are turned off for the constructor.
        if (rungs && !IsWaveform(session))
        {
            session.Dispose();
            session = OpenSession(modelPath, numThreads, provider, deviceId, out effective);
            rungs = false;
        }
        try
        {
            // A model without framework metadata reads as the empty string, which falls to the
            // input-count rule below.
            var framework = session.ModelMetadata.CustomMetadataMap.TryGetValue("framework", out var f) ? f : "";
            // The input shape is checked before the metadata, so a waveform graph wins even when
            // framework names a log-mel model.
            if (IsWaveform(session))
            {
                // With rungs the bucketing is resolved for the requested provider, not for the cpu
                // the dynamic session actually runs on.
                return new WaveformEmbedder(session, bucketing ?? EmbedBucketing.Resolve(rungs ? provider : effective), effective, modelPath, numThreads, graphSeconds, deviceId, rungs);
            }
            var logMel = framework switch
            {
                "wespeaker" or "3d-speaker" => true,
                "nemo" => false,
                _ => session.InputNames.Count == 1,
            };
            return logMel ? new WeSpeakerEmbedder(session, weSpeakerFrontend) : new TitanetEmbedder(session);
        }
        catch
        {
            // The session is owned by the embedder only once construction returns, so a throwing
            // constructor leaves disposal here.
            session.Dispose();
            throw;
        }
    }

    /// <summary>The waveform frontend's graph: one float input, rank 2 of [batch, samples].</summary>
    private static bool IsWaveform(Microsoft.ML.OnnxRuntime.InferenceSession session) =>
        session.InputNames.Count == 1 && session.InputMetadata[session.InputNames[0]].Dimensions.Length == 2;

    /// <summary>
    /// Opens a session on the named provider and reports in <paramref name="effective"/> the
    /// provider the options actually resolved to.
    /// </summary>
    private static Microsoft.ML.OnnxRuntime.InferenceSession OpenSession(string modelPath, int numThreads, string provider, int deviceId, out string effective)
    {
        using var opts = CreateOptions(numThreads, provider, deviceId);
        effective = DiarizationProviders.EffectiveProvider(opts);
        // Session creation happens under the run gate so it does not overlap an ongoing CUDA graph
        // capture.
        using var capturing = CudaGraphGate.Run();
        return new(modelPath, opts);
    }

}
