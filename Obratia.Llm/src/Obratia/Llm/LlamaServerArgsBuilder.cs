using System.Globalization;

namespace Obratia.Llm;

/// <summary>
/// The command line of one ts-llm-server (llama-server) child: loopback address and port, the
/// per-launch API key, the model (and projector) file, the total context split over the parallel
/// slots, GPU offload, the seed, and the embedding switches for embedding models.
/// </summary>
public static class LlamaServerArgsBuilder
{
    /// <summary>Offloads every layer; the callers only ask for a GPU when the whole model fits.</summary>
    private const int AllLayers = 999;

    /// <param name="maxContext">Context of one slot; the server gets maxContext × parallelSlots.</param>
    public static IReadOnlyList<string> Build(GgmlModelInfo? modelInfo, int port, string modelPath, string? mmprojPath,
        bool useGpu, int maxContext, int parallelSlots, Guid apiKey, int seed)
    {
        var slots = Math.Max(1, parallelSlots);
        var args = new List<string>
        {
            "--host", "127.0.0.1",
            "--port", port.ToString(CultureInfo.InvariantCulture),
            "--api-key", apiKey.ToString(),
            "-m", modelPath,
        };
        if (!string.IsNullOrEmpty(mmprojPath))
            args.AddRange(["--mmproj", mmprojPath]);
        args.AddRange([
            "-c", ((long)maxContext * slots).ToString(CultureInfo.InvariantCulture),
            "-np", slots.ToString(CultureInfo.InvariantCulture),
            "-ngl", (useGpu ? AllLayers : 0).ToString(CultureInfo.InvariantCulture),
            "--seed", seed.ToString(CultureInfo.InvariantCulture),
            // Chat templates from the model, needed for tool calls and /apply-template.
            "--jinja",
        ]);
        var llm = modelInfo?.LlmParams;
        if (llm?.IsEmbeddingModel == true)
        {
            args.Add("--embeddings");
            if (!string.IsNullOrEmpty(llm.PoolingType))
                args.AddRange(["--pooling", llm.PoolingType]);
        }
        return args;
    }
}
