namespace Obratia.Llm;

/// <summary>
/// What a provider has to know about an ONNX model to fit it on the GPU.
/// </summary>
public sealed record OnnxModelInfo(
    string Name,
    OnnxModelKind Kind,
    string FileName,
    int CudaBaseMiB,
    int CudaGraphMiB,
    int CudaPerJobMiB)
{
    /// <summary>
    /// The model's fixed cost; graph capture is a separate increment, added
    /// when graphs are enabled.
    /// </summary>
    public int CudaFixedMiB(bool graphs)
        => CudaBaseMiB + (graphs ? CudaGraphMiB : 0);

    /// <summary>
    /// Fixed cost plus one job's working memory.
    /// </summary>
    public int CudaPeakMiB(bool graphs)
        => CudaFixedMiB(graphs) + CudaPerJobMiB;
}

/// <summary>
/// The ONNX models run on the GPU, with their memory envelopes.
/// </summary>
public static class OnnxModelCatalog
{
    /// <summary>
    /// Peak is 3072 + 1024 + 1024 = 5120 MiB with graphs, or 4096 without.
    /// </summary>
    public static readonly OnnxModelInfo ReDimNet2 = new(
        Name: "redimnet2",
        Kind: OnnxModelKind.SpeakerEmbedder,
        FileName: "dia_emb_rdn2.onnx",
        CudaBaseMiB: 3072,
        CudaGraphMiB: 1024,
        CudaPerJobMiB: 1024);

    /// <summary>
    /// Graphs add nothing here, so peak is 3072 MiB either way.
    /// </summary>
    public static readonly OnnxModelInfo WeSpeaker = new(
        Name: "wespeaker",
        Kind: OnnxModelKind.SpeakerEmbedder,
        FileName: "dia_emb.onnx",
        CudaBaseMiB: 2048,
        CudaGraphMiB: 0,
        CudaPerJobMiB: 1024);

    /// <summary>
    /// This order sets the search order and the names listed in Get's error.
    /// </summary>
    public static IReadOnlyList<OnnxModelInfo> All { get; } = [ReDimNet2, WeSpeaker];

    /// <summary>Null for a name that is not one of ours.</summary>
    public static OnnxModelInfo? TryGet(string name)
        => All.FirstOrDefault(m => string.Equals(m.Name, name?.Trim(), StringComparison.OrdinalIgnoreCase));

    public static OnnxModelInfo Get(string name)
        => TryGet(name)
           ?? throw new ArgumentException($"unknown ONNX model '{name}' (expected {string.Join(" or ", All.Select(m => m.Name))})");

    /// <summary>
    /// First extant candidate among the search directories, each trying
    /// dir/models/file then dir/file, falling back to the first directory's
    /// (or the application base directory's) models subdirectory.
    /// </summary>
    public static string ResolvePath(OnnxModelInfo model, params string[] dirs)
    {
        // Blank entries are skipped. The models subdirectory wins over the directory itself.
        foreach (var dir in dirs.Where(d => !string.IsNullOrWhiteSpace(d))) {
            var inModels = Path.Combine(dir, "models", model.FileName);
            if (File.Exists(inModels)) return inModels;
            var direct = Path.Combine(dir, model.FileName);
            if (File.Exists(direct)) return direct;
        }
        // This fallback path is returned whether or not the file exists there.
        var anchor = dirs.FirstOrDefault(d => !string.IsNullOrWhiteSpace(d)) ?? AppContext.BaseDirectory;
        return Path.Combine(anchor, "models", model.FileName);
    }
}
