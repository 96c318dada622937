namespace Obratia.Llm.Router;

/// <summary>
/// Seam over GPU mechanics for the substrate and for tests, so the substrate does not
/// hard-wire to the machine's cards. The scheduler depends on this interface; production uses
/// <see cref="GpuManagerOracle"/>.
/// </summary>
public interface IGpuOracle
{
    /// <summary>Number of usable GPUs on this machine.</summary>
    int GpuCount { get; }

    /// <summary>
    /// Current FREE VRAM in MiB per GPU index (0-based).
    /// </summary>
    Task<IReadOnlyDictionary<int, int>> ObservedFreeMiBAsync(CancellationToken token);

    /// <summary>Pre-launch peak-VRAM estimate for a GGML (GGUF) model at the given context.</summary>
    int PeakMiB(GgmlModelInfo model, int maxContext, bool multiModal);

    /// <summary>Pre-launch peak-VRAM estimate for an ONNX pack.</summary>
    int OnnxPeakMiB(OnnxModelInfo model, bool cudaGraphs) => GpuManager.ComputeOnnxPeakMiB(model, cudaGraphs);
}

/// <summary>Production <see cref="IGpuOracle"/> over <c>GpuManager</c>.</summary>
public sealed class GpuManagerOracle : IGpuOracle
{
    public int GpuCount => GpuManager.GpuCount;

    public async Task<IReadOnlyDictionary<int, int>> ObservedFreeMiBAsync(CancellationToken token)
    {
        // The snapshot keys are GPU indices, so the map keeps the same 0-based indexing the
        // interface promises.
        var vram = await GpuManager.SnapshotVramAsync(token);
        var map = new Dictionary<int, int>();
        // Only free MiB is kept; the rest of each snapshot entry is dropped. A repeated index
        // overwrites the earlier value, and the last one wins.
        foreach (var (i, v) in vram)
            map[i] = v.FreeMiB;
        return map;
    }

    /// <summary>
    /// No adapter logic is needed here, since the estimate is delegated unchanged. OnnxPeakMiB is
    /// not overridden, so the interface's default GpuManager call applies.
    /// </summary>
    public int PeakMiB(GgmlModelInfo model, int maxContext, bool multiModal) =>
        GpuManager.ComputePeakMiB(model, maxContext, multiModal);
}
