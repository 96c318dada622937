using System.Text.Json;
using System.Xml.Serialization;

namespace RadioAI;

/// <summary>An identification decision for a transient conversational label.</summary>
public sealed class SpeakerIdentity
{
    /// <summary>The current transient label, for example S1.</summary>
    public string label { get; set; } = "";
    /// <summary>
    /// Empty when the label has not been matched to any profile.
    /// </summary>
    public string profileId { get; set; } = "";
    public string name { get; set; } = "";
    public string? color { get; set; }
    /// <summary>
    /// score and margin hold numbers for the chosen profile. The code here does not show how they
    /// are computed.
    /// </summary>
    public double score { get; set; }
    public double margin { get; set; }
}

/// <summary>A conversational transcript label already reduced to one vector.</summary>
public readonly record struct LabelVoice(
    string Label,
    float[] Vector,
    double SpeechSeconds,
    int Captions);

/// <summary>The verdict of one identification against the gallery.</summary>
public readonly record struct GalleryDecision(
    string Label,
    double SpeechSeconds,
    SpeakerProfile? Best,
    double BestScore,
    SpeakerProfile? RunnerUp,
    double RunnerUpScore,
    bool Accepted,
    string Reason);
