using System.Globalization;

namespace Obratia.Llm;

/// <summary>
/// Tuning for a speaker embedder session, carried as command-line flags by <c>OnnxServerOptions</c>.
/// </summary>
public sealed record OnnxEmbedderParams
{
    /// <summary>
    /// Onnx Intra Op Num Threads for the CPU execution.
    /// </summary>
    public int Threads { get; init; } = 4;

    /// <summary>
    /// CUDA graph capture/replay setting in seconds; set to 0 to disable.
    /// </summary>
    public double GraphSeconds { get; init; }

    /// <summary>
    /// Input-length bucket granularity for graph capture, measured in seconds, or "off" to disable.
    /// Null applies the embedder default.
    /// </summary>
    public string? BucketSeconds { get; init; }

    /// <summary>
    /// How graph buckets handle short inputs. Null applies the embedder default.
    /// </summary>
    public string? BucketFill { get; init; }

    /// <summary>
    /// WeSpeaker frontend layout; null defers to the model's default.
    /// </summary>
    public string? WeSpeakerFrontend { get; init; }

    /// <summary>
    /// Whether CUDA graph capture is active under this configuration.
    /// </summary>
    /// <param name="useGpu">Whether the GPU execution provider is in use.</param>
    /// <returns>True when capture is active under this layout.</returns>
    public bool CapturesGraphs(bool useGpu) =>
        useGpu
        && GraphSeconds > 0d
        && !string.Equals(BucketSeconds?.Trim(), "off", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Identifies the arrangement a session was created with.
    /// </summary>
    /// <param name="useGpu">Whether the GPU execution provider is in use.</param>
    /// <returns>A stable identifier for this arrangement.</returns>
    public string Variant(bool useGpu) =>
        string.Create(CultureInfo.InvariantCulture,
            $"gpu={useGpu};graph={GraphSeconds};bucket={Norm(BucketSeconds)}/{Norm(BucketFill)};fe={Norm(WeSpeakerFrontend)}");

    /// <summary>
    /// Blank or null values become "-" and others are trimmed and lowercased, so " OFF " and "off"
    /// give the same variant string.
    /// </summary>
    private static string Norm(string? s) => string.IsNullOrWhiteSpace(s) ? "-" : s.Trim().ToLowerInvariant();
}
