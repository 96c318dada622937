using System.Collections.Generic;

/// <summary>A speaker and their voiceprints, one per embedding space.</summary>
public sealed class SpeakerProfile
{
    public string color { get; set; }
    public string id { get; set; } = "";
    public string name { get; set; } = "";
    /// <summary>
    /// The list is expected to hold at most one voiceprint per embedding space.
    /// </summary>
    public List<SpeakerVoiceprint> voiceprints { get; set; } = [];
}
