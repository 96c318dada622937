using System;

/// <summary>One embedder's voiceprint of a speaker, with what it was built from.</summary>
public sealed class SpeakerVoiceprint
{
    /// <summary>
    /// Together with embedder and model, this identifies the embedding space that the vector
    /// belongs to.
    /// </summary>
    public int dim { get; set; }
    public string model { get; set; }
    public double speechSeconds { get; set; }
    public int captions { get; set; }
    public string source { get; set; }
    public string sourceId { get; set; }
    /// <summary>
    /// The timestamp is in UTC when set during enrolment.
    /// </summary>
    public DateTime? created { get; set; }
    public string embedder { get; set; } = "";
    public float[] vector { get; set; } = [];
}
