/*
 * Declares the diarization output segment and the settings object for the pipeline: model paths,
 * clustering options, duration thresholds, threading, execution providers and embedding and
 * segmentation batching, each default given by its initializer.
 */
namespace AIRender.Diarization;

public readonly record struct DiarizationSegment(float Start, float End, int Speaker)
{
    /// <summary>
    /// Computed on each read from Start and End rather than stored; it is negative if End precedes
    /// Start.
    /// </summary>
    public float Duration => End - Start;
}

public sealed class PyannoteDiarizationConfig
{
    public required string SegmentationModel { get; init; }

    public required string EmbeddingModel { get; init; }

    /// <summary>
    /// A new options instance is created for each config unless one is set at init.
    /// </summary>
    public FastClusteringOptions Clustering { get; init; } = new();

    public float MinDurationOn { get; init; } = 0.3f;

    public float MinDurationOff { get; init; } = 0.5f;

    public int NumThreads { get; init; } = 4;

    public string Provider { get; init; } = "cpu";

    /// <summary>Step between segmentation windows as a fraction of the window size.</summary>
    public float WindowShiftRatio { get; init; } = 0.1f;

    /// <summary>
    /// Has no initializer, so it stays null unless set, unlike Provider.
    /// </summary>
    public string SegmentationProvider { get; init; }

    public string EmbeddingProvider { get; init; }

    /// <summary>Execution device ordinal.</summary>
    public int GpuDevice { get; init; }

    /// <summary>Embedding inference worker pool size.</summary>
    public int EmbeddingWorkers { get; init; } = 4;

    /// <summary>Max segmentation analysis windows per inference.</summary>
    public int SegmentationBatchWindows { get; init; } = 32;

    public WeSpeakerFrontend WeSpeakerFrontend { get; init; }

    /// <summary>WeSpeaker embedding graph length in seconds.</summary>
    public double EmbeddingGraphSeconds { get; init; }

    public EmbedBucketing EmbeddingBucketing { get; init; }

    public ISpeakerEmbedder Embedder { get; init; }

    public string ClusteringEmbeddingModel { get; init; }

    public double ClusteringEmbedMaxSeconds { get; init; }

    public int ClusteringEmbedStride { get; init; } = 1;

    public float SpeakerCountBias { get; init; } = 0.5f;
}
