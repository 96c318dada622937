/*
 * Defines the JSON shape of a frame similarity search reply: ranked results, rank and score
 * statistics for each cliff group, the query embedding, and optional per-frame verifier notes.
 */
using System.Text.Json.Serialization;

public class CliffGroupInfo
{
    public required int GroupIndex { get; set; }
    public required int StartRank { get; set; }
    public required int EndRank { get; set; }
    public required int Count { get; set; }
    public required float TopScore { get; set; }
    public required float BottomScore { get; set; }
    public required float AvgScore { get; set; }
    public required float CliffRelDrop { get; set; }
}

public class VerifierFrameDebug
{
    public required int FrameNumber { get; set; }
    public required float SimilarityScore { get; set; }
    public string? TargetBrand { get; set; }
    public string? FrameBrand { get; set; }
    public string? VlmMatch { get; set; }
    public string? Confidence { get; set; }
    public string? Reason { get; set; }
    public required bool Kept { get; set; }
}

public class FrameSimilarityResultsResponse
{
    /// <summary>
    /// The empty defaults keep both collections non-null when a reply leaves them unset.
    /// </summary>
    public IEnumerable<FrameSimilaritySearchResult> Results { get; init; } = Array.Empty<FrameSimilaritySearchResult>();
    public IReadOnlyList<CliffGroupInfo> CliffGroups { get; init; } = Array.Empty<CliffGroupInfo>();
    public float[]? QueryEmbedding { get; init; }
    /// <summary>
    /// Left out of the JSON when null, so replies built without verifier debug carry no such field.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<VerifierFrameDebug>? VerifierDebug { get; set; }
}
