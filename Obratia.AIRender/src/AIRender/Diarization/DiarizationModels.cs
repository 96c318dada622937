namespace AIRender.Diarization;

/// <summary>
/// The diarization model assets, resolved against the places they can live, and the embedder
/// presets that select among them.
/// </summary>
public static class DiarizationModels
{
    public const string SegmentationFileName = "dia_seg.onnx";
    public const string EmbeddingFileName = "dia_emb.onnx";
    /// <summary>
    /// Each file name is looked up through Resolve, in the Candidates directories.
    /// </summary>
    public const string ReDimNet2EmbeddingFileName = "dia_emb_rdn2.onnx";
    public const string VbxPldaFileName = "dia_vbx.bin";

    /// <summary>
    /// A diarization embedder preset — filename AND its operating points (link threshold for the
    /// agglomerative cut, inner sub-window cap), kept together since they are only meaningful as
    /// a pair.
    /// </summary>
    public sealed record EmbedderPreset(string Name, string FileName, double LinkThreshold,
        double InnerEmbedMaxSeconds = 0);

    /// <summary>
    /// The production presets.
    /// </summary>
    public static readonly EmbedderPreset WeSpeaker = new("wespeaker", EmbeddingFileName, 0.6);
    /// <summary>
    /// ReDimNet2 has a lower link threshold and caps inner sub-windows at 4 s. WeSpeaker leaves the
    /// cap at 0.
    /// </summary>
    public static readonly EmbedderPreset ReDimNet2 = new("redimnet2", ReDimNet2EmbeddingFileName, 0.55, 4);

    /// <summary>Resolves a diarizerEmbedder value to its preset (wespeaker or redimnet2; null or
    /// empty means wespeaker).</summary>
    public static EmbedderPreset Preset(string? name) => name?.Trim().ToLowerInvariant() switch
    {
        null or "" or "wespeaker" => WeSpeaker,
        "redimnet2" => ReDimNet2,
        _ => throw new ArgumentException($"unknown diarizerEmbedder '{name}' (expected wespeaker or redimnet2)"),
    };

    /// <summary>The embedder used when the configuration's diarizerEmbedder is unset (null or
    /// empty) and no embedding model is given: ReDimNet2 when the embedding graph runs on cuda or
    /// coreml, else WeSpeaker.  An explicit diarizerEmbedder or embedding model always resolves
    /// through <see cref="Preset"/>.
    /// </summary>
    public static EmbedderPreset DefaultPreset(string? embedder, string? embModel, string? embProvider)
        => !string.IsNullOrWhiteSpace(embedder) || embModel != null
            ? Preset(embedder)
            : string.Equals(embProvider, "cuda", StringComparison.OrdinalIgnoreCase) ||
              string.Equals(embProvider, "coreml", StringComparison.OrdinalIgnoreCase)
                ? ReDimNet2 : WeSpeaker;

    /// <summary>A preset's embedding model asset.</summary>
    public static string EmbeddingModelFor(EmbedderPreset preset) => Resolve(preset.FileName);

    /// <summary>Model directories, most specific first.</summary>
    private static string[] Candidates =>
    [
        // Next to the publish artifact.
        Path.Combine(AppContext.BaseDirectory, "models"),

        // The service's working directory is its source tree in dev.
        Path.Combine(Directory.GetCurrentDirectory(), "Diarization", "Models"),
        Path.Combine(Directory.GetCurrentDirectory(), "models"),
    ];

    /// <summary>
    /// Resolved on every access. A model copied in later is found without a restart.
    /// </summary>
    public static string SegmentationModel => Resolve(SegmentationFileName);
    public static string EmbeddingModel => Resolve(EmbeddingFileName);

    /// <summary>The PLDA asset for the VBx recluster back-end.</summary>
    public static string VbxPldaAsset => Resolve(VbxPldaFileName);

    private static string Resolve(string fileName)
    {
        // The first existing match wins, so a model next to the build output shadows one in the
        // working directory.
        foreach (var dir in Candidates)
        {
            var path = Path.Combine(dir, fileName);

            if (File.Exists(path))
                return path;
        }

        // not found: return the most specific location so the failure at use names where it looked
        return Path.Combine(Candidates[0], fileName);
    }
}
