
namespace AIRender.Diarization;

/// <summary>
/// The diarization settings of the operation configuration.
/// </summary>
public class DiarizerConfiguration
{
    /// <summary>
    /// Directory of the diarization models.
    /// </summary>
    public string? diarizerModelPath { get; init; }

    /// <summary>
    /// Segmentation model.
    /// </summary>
    public string? diarizerSegModel { get; init; }

    /// <summary>
    /// Embedding model.
    /// </summary>
    public string? diarizerEmbModel { get; init; }

    /// <summary>
    /// Diarization-embedder preset (wespeaker | redimnet2): selects both the embedding model asset
    /// and its link threshold.
    /// </summary>
    public string? diarizerEmbedder { get; set; }

    /// <summary>
    /// Every setting is nullable, so an unset value can be told apart from an explicit zero or
    /// false.
    /// </summary>
    public string? diarizerEmbFrontend { get; init; }

    /// <summary>
    /// Worker-thread count for each model's ONNX Runtime sessions (unset = the runtime's default).
    /// </summary>
    public int? diarizerThreads { get; init; }

    /// <summary>
    /// ONNX Runtime execution provider for the diarization graphs: "cpu", "cuda" or "coreml".
    /// </summary>
    public string? diarizerProvider { get; set; }

    /// <summary>
    /// Per-phase override for the segmentation graph's provider (same values as diarizerProvider).
    /// </summary>
    public string? diarizerSegProvider { get; set; }

    /// <summary>
    /// Per-phase override for the embedding graph's provider (same values as diarizerProvider).
    /// </summary>
    public string? diarizerEmbProvider { get; set; }

    /// <summary>
    /// CUDA device ordinal.
    /// </summary>
    public int? diarizerGpuDevice { get; set; }

    /// <summary>
    /// CUDA GPU-memory cap in MiB.
    /// </summary>
    public int? diarizerGpuMiB { get; init; }

    /// <summary>
    /// Kept as a string, not a number, so it can hold a form that is parsed elsewhere.
    /// </summary>
    public string? diarizerEmbBucketSeconds { get; init; }

    public string? diarizerEmbBucketFill { get; init; }

    /// <summary>
    /// A number of seconds, unlike the string-typed bucket settings above.
    /// </summary>
    public double? diarizerEmbGraphSeconds { get; init; }

    public string? diarizerInnerEmbedder { get; init; }

    /// <summary>
    /// Inner-identity sub-window cap in seconds.
    /// </summary>
    public double? diarizerInnerEmbedMaxSeconds { get; init; }

    /// <summary>
    /// Inner-identity sub-window stride.
    /// </summary>
    public int? diarizerInnerEmbedStride { get; init; }

    /// <summary>
    /// Diarization chunk length in seconds.
    /// </summary>
    public double? diarizerChunkSeconds { get; init; }

    /// <summary>
    /// Extra audio on each side of a chunk, in seconds.
    /// </summary>
    public double? diarizerChunkContextSeconds { get; init; }

    /// <summary>
    /// The clusterer's agglomerative cosine-similarity merge threshold.
    /// </summary>
    public double? diarizerClusterThreshold { get; init; }

    /// <summary>
    /// Embedder-specific link threshold for the agglomerative cut; overrides the preset's value.
    /// </summary>
    public double? diarizerLinkThreshold { get; init; }

    public double? diarizerMinSpeechForLink { get; init; }

    public double? diarizerBorrowThreshold { get; init; }

    public int? diarizerCenterWindows { get; init; }

    public double? diarizerOverlapBias { get; init; }

    public double? diarizerWindowShiftRatio { get; init; }

    public int? diarizerSegBatch { get; init; }

    /// <summary>
    /// Embedding workers per process.
    /// </summary>
    public int? diarizerEmbedWorkers { get; init; }

    /// <summary>
    /// The segmentation model's shortest detected speech run, in seconds.
    /// </summary>
    public double? diarizerMinDurationOn { get; init; }

    /// <summary>
    /// The segmentation model's shortest pause treated as a real boundary, in seconds.
    /// </summary>
    public double? diarizerMinDurationOff { get; init; }

    /// <summary>
    /// Unset booleans stay null, so code reading them has to choose its own default.
    /// </summary>
    public bool? diarizerEmbedSoloOnly { get; init; }

    public bool? diarizerGlobalRecluster { get; init; }

    public bool? diarizerCalibratedRelink { get; init; }

    /// <summary>
    /// The calibration bounds below are separate optional values. Nothing here checks that Min is
    /// at most Max.
    /// </summary>
    public double? diarizerCalibrationFrac { get; init; }

    public double? diarizerCalibrationMin { get; init; }

    public double? diarizerCalibrationMax { get; init; }

    public int? diarizerCalibrationMinPairs { get; init; }

    public int? diarizerCalibrationMaxPairs { get; init; }

    public bool? diarizerCalibrationRequireFewer { get; init; }

    public double? diarizerMaxEmbedSeconds { get; init; }

    public double? diarizerEmbedSplitGapSeconds { get; init; }

    public double? diarizerEmbedSplitDisagreeCosine { get; init; }

    public double? diarizerEmbedSplitAcceptCosine { get; init; }

    public double? diarizerMinLabelShare { get; init; }

    public double? diarizerMinLabelMedianShare { get; init; }

    public double? diarizerFoldMinSimilarity { get; init; }

    public double? diarizerFoldMinSimilarityLive { get; init; }

    public double? diarizerFoldMinSimilarityRatio { get; init; }

    public double? diarizerFoldGateMinSeconds { get; init; }

    public double? diarizerFoldGateMinShare { get; init; }

    public int? diarizerMinLabelMedianCount { get; init; }

    public double? diarizerMinRunSeconds { get; init; }

    public double? diarizerContinuationMinShare { get; init; }

    public double? diarizerDashNewVoiceShare { get; init; }

    public bool? diarizerStripTurnMarkers { get; init; }

    public bool? diarizerDenseRenumber { get; init; }

    public bool? diarizerRawTimeline { get; init; }

    public double? diarizerRawMinLabelShare { get; init; }

    /// <summary>
    /// These dump settings are file paths, like diarizerCaptionRefineDumpPath.
    /// </summary>
    public string? diarizerDumpPath { get; init; }

    public string? diarizerAssignDumpPath { get; init; }

    /// <summary>
    /// Caption-aware refinement of the speaker assignments.
    /// </summary>
    public bool? diarizerCaptionRefine { get; init; }

    public double? diarizerCaptionMergeCosine { get; init; }

    public double? diarizerCaptionMoveMargin { get; init; }

    public double? diarizerCaptionMinSpeech { get; init; }

    public double? diarizerCaptionMergeMaxShare { get; init; }

    /// <summary>
    /// Development trace: when set to a file path, caption-aware refinement writes its plans there.
    /// </summary>
    public string? diarizerCaptionRefineDumpPath { get; init; }

    /// <summary>
    /// The project's declared speaker profiles.
    /// </summary>
    public List<SpeakerProfile>? diarizerSpeakerProfiles { get; init; }

    public double? diarizerProfileAccept { get; init; }

    public double? diarizerProfileMargin { get; init; }

    public double? diarizerProfileMinSpeech { get; init; }

    public bool? diarizerProfileExclusive { get; init; }

    public string? diarizerProfileEmbedder { get; init; }

    public bool? diarizerProfileSeed { get; init; }

    /// <summary>
    /// Minimum seconds of a cluster to seed a profile from.
    /// </summary>
    public double? diarizerProfileSeedSeconds { get; init; }
}
