namespace OnnxInference;

/// <summary>Feature front-end used for WeSpeaker embedding models.</summary>
public enum WeSpeakerFrontend
{
    /// <summary>
    /// Explicit values keep each member's number fixed even if the members are reordered.
    /// </summary>
    Reference = 0,
    SherpaCompat = 1,
}
