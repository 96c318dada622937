/// <summary>
/// Pairs a frame number with that frame's embedding vector.
/// </summary>
public class FrameEmbeddingResult
{
    public required int FrameNumber { get; set; }
    public required float[] Embedding { get; set; }
}
