namespace AIRender;

/// <summary>
/// Every option except videoFile is nullable, so null means the caller left it unset and the
/// default is chosen elsewhere.
/// </summary>
public class VisionConfiguration
{
    /// <summary>
    /// Set with init-less accessors, so this path can be replaced after construction, unlike most
    /// other options.
    /// </summary>
    public required string videoFile {get;set;}
    public int? readTimeout {get; init;} = null;
    public Obratia.Llm.LlmModels? videoSummaryModel {get; init;} = null;
    public string? modelPath {get; init;} = null;
    public int? frameIndexInterval {get; init;} = null;
    public double? videoIndexSeconds {get; init;} = null;
    public FrameSimilaritySearchRequest? frameSimilaritySearchRequest {get; init;} = null;
    public bool? useGPU {get; init;}
    public Obratia.Llm.EmbeddingModels? embeddingModel { get; init; } = null;
    public int? embeddingGpuLayerCount {get; init;} = null;
    public int? numEmbeddingLayers {get; init;} = null;
    /// <summary>
    /// Float fraction of overlap between embedding chunks; null leaves the choice to the embedding
    /// code.
    /// </summary>
    public float? embeddingOverlap { get; init; } = null;
    public bool? embedSubtitles { get; init; } = null;  // Enable subtitle embedding generation
    /// <summary>
    /// Only read when subtitle or timing work needs a transcript; expected to hold timestamped
    /// recognizer output.
    /// </summary>
    public string? transcriptJsonPath { get; init; } = null;  // Path to timestamped Vosk transcript JSON
    
    public string? embeddingMode { get; init; } = null;
    public int? chunkSize { get; init; } = null;
    public float? chunkOverlap { get; init; } = null;
    public FrameEmbeddingOutputs? frameEmbeddingOutputs {get;init;} = null;
    public VisionAnalysisOutputs? analysisOutputs {get;init;} = null;
    public string? audioSummaryCsvInputFilePath { get; init; } = null;
    /// <summary>
    /// Each entry maps to one flag on DetectedContent through DetectedContent.Set.
    /// </summary>
    public ContentCategories[]? contentCategories {get;init;} = null;
    /// <summary>
    /// Paired with ContentCategories.Custom, whose result lands in DetectedContent.Custom.
    /// </summary>
    public string? customCategoryPrompt {get;init;} = null;
    public bool? summarizeVideo {get;init;} = null;
    public bool? performOcr {get;init;} = null;
    public bool? generateKeywords {get;init;} = null;
    public VisionIntervalPresets? intervalPreset {get;init;} = null;
    /// <summary>
    /// These three intervals have setters, so they can be filled in after construction, for example
    /// from intervalPreset.
    /// </summary>
    public double? minOutputInterval {get;set;} = null;
    public double? maxOutputInterval {get;set;} = null;
    public double? frameSampleInterval {get;set;} = null;
    public SummaryLengths? summaryLength {get; init;} = null;
    public bool? debugMode { get; init; }
    public string? apiKey { get; init; } = null;
    public bool? useLongTermMemory { get; init; } = null;
    
    /// <summary>
    /// Mirrors RelevanceFeedbackRequest.ComplexityThreshold, which defaults to 0.05 when not given.
    /// </summary>
    public float? complexityThreshold { get; init; } = null;
    
    // Model instance sharing configuration for memory efficiency
    public int? sharedRouterPort {get; init;} = null;
    /// <summary>
    /// Sharing and duplicate-instance flags are separate, so both may be set at once; null leaves
    /// the behaviour to the consumer.
    /// </summary>
    public bool? allowModelSharing {get; init;} = null;
    public bool? allowDuplicateModelInstances {get; init;} = null;
}
/// <summary>
/// Both paths are optional; a null path means that output is not written here.
/// </summary>
public class FrameEmbeddingOutputs {
    public string? frameOutputPath { get; init; }
    public string? embeddingOutputFilePath { get; init; }
}
/// <summary>
/// Each non-null path names one output format; several may be set together.
/// </summary>
public class VisionAnalysisOutputs {
    public string? combinedSummaryCsvOutputFilePath {get;init;}
    public string? jsonOutputFilePath {get;init;}
    public string? xmlOutputFilePath {get;init;}
    public string? finalSummaryOutputFilePath { get;init; } = null;

}


/// <summary>
/// Immutable request object for relevance-feedback.
/// </summary>
/// <param name="EmbeddingsBinaryFilePath">Absolute path to the on-disk binary embeddings file.</param>
/// <param name="TempFrameDirectoryPath">Absolute path to the directory containing extracted key-frame result.</param>
/// <param name="VideoFilePath">Absolute path to the video file from which the embeddings were extracted.</param>
/// <param name="OriginalQueryEmbedding">Original query embedding vector.</param>
/// <param name="PositiveFrameNumbers">Indices of frames the user marked as good.</param>
/// <param name="NegativeFrameNumbers">Indices of frames the user disliked.</param>
/// <param name="TopN">How many results to return.</param>
/// <param name="Alpha">Weight for original query (default 1.0).</param>
/// <param name="Beta">Weight for positive-feedback centroid (default 0.75).</param>
/// <param name="Gamma">Weight for negative-feedback centroid (default 0.20).</param>
/// <param name="ApplyMmr">Whether to post-process with MMR.</param>
/// <param name="MmrLambda">0-1 λ for MMR (lower = more diversity).</param>
/// <param name="ApplyNegativeFilter">Whether to filter out anything too close to negative set.</param>
/// <param name="NegativeFilterThreshold">Similarity cut-off for negative filter.</param>
public record RelevanceFeedbackRequest(
    string EmbeddingsBinaryFilePath,
    string TempFrameDirectoryPath,
    string VideoFilePath,
    float[] OriginalQueryEmbedding,
    IReadOnlyList<int> PositiveFrameNumbers,
    IReadOnlyList<int> NegativeFrameNumbers,
    int TopN,
    float Alpha = 1.0f,
    float Beta = 0.75f,
    float Gamma = 0.2f,
    bool ApplyMmr = false,
    float MmrLambda = 0.5f,
    bool ApplyNegativeFilter = false,
    float NegativeFilterThreshold = 0.7f,
    float SceneBoundaryThreshold = 0.5f,  // Threshold for scene boundary detection
    float SubtitleEmbeddingWeight = 0.20f,  // Weight for subtitle similarity in combined score
    bool DeduplicateByScene = false,  // Whether to deduplicate overlapping chunks from same scene
    float ComplexityThreshold = 0.05f,
    // Text-based negative prompts for zero-shot negative feedback
    // Example: ["Car accident", "violence", "nudity", "graphic content"]
    IReadOnlyList<string>? TextNegatives = null
);
