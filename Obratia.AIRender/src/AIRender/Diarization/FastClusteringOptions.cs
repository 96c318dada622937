namespace AIRender.Diarization;

/// <summary>
/// Clustering options: `NumClusters` (a fixed cluster count, -1 for none) and `Threshold` (the
/// similarity cut).
/// </summary>
public sealed class FastClusteringOptions
{
    /// <summary>
    /// -1 means the cluster count is not fixed, so Threshold decides where clusters are cut.
    /// </summary>
    public int NumClusters = -1;

    /// <summary>
    /// A float, unlike the double thresholds in DiarizerConfiguration.
    /// </summary>
    public float Threshold = 0.5f;
}
