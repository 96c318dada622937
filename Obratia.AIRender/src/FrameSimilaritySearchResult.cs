/*
 * Holds one search hit: its frame number, timecode and score, plus optional crop, scene and
 * cliff-group tags.
 */
using System.Text.Json.Serialization;
using Obratia.Soa.Media;

public class FrameSimilaritySearchResult
{
    public required int FrameNumber { get; set; }
    [JsonIgnore]
    public required TimeCode TimeCode { get; set; }
    [JsonPropertyName("TimeCode")]
    public string TimeCodeString { get => TimeCode.ToString(); set => TimeCode = TimeCode.Parse(value); }
    public required float SimilarityScore { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public int BestCropIndex { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public int SceneId { get; set; }
    /// <summary>
    /// Starts at -1 and, unlike BestCropIndex and SceneId, is always written to JSON.
    /// </summary>
    public int CliffGroupIndex { get; set; } = -1;
}
