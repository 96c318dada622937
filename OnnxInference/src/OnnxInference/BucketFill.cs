namespace OnnxInference;

/// <summary>How unused parts of an embedding bucket are filled.</summary>
public enum BucketFill
{
    /// <summary>
    /// Explicit values keep each member's number fixed even if the members are reordered.
    /// </summary>
    Tile = 0,
    Zero = 1,
}
