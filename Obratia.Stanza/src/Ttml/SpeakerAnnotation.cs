namespace Obratia.Stanza.Ttml;

/// <summary>
/// How captions should be annotated with speakers, bundled together.
/// Colours paint each speaker's text; the marker is synthetic and stamps
/// turn boundaries.
/// </summary>
public sealed class SpeakerAnnotation
{
    /// <summary>
    /// This is a shared instance with no marker, colours or previous speaker. Its members all yield
    /// null.
    /// </summary>
    public static readonly SpeakerAnnotation None = new();

    /// <summary>Synthetic turn marker, or null for none.</summary>
    public SpeakerChangeMarker Marker { get; init; }

    /// <summary>Per-speaker text colours, or null for none.</summary>
    public SpeakerColorMap Colors { get; init; }

    /// <summary>The speaker preceding this caption's own paragraphs (for boundary detection).</summary>
    public string PreviousSpeaker { get; init; }

    public string ColorFor(string speaker) => Colors?.ColorFor(speaker);

    /// <summary>
    /// The marker text a paragraph should lead with when <paramref name="speaker"/> starts a new
    /// turn after <paramref name="previousSpeaker"/>, or null when nothing is to be stamped
    /// (same speaker, no marker configured, or an empty rendering).
    /// </summary>
    public string MarkerFor(string speaker, string previousSpeaker)
    {
        // A turn needs a known speaker that differs from the previous one. The first attributed
        // caption after a null previous speaker therefore gets a marker.
        if (Marker == null || !SpeakerAgents.StartsTurn(speaker, previousSpeaker)) return null;
        string text = Marker.Render(speaker);
        // An empty rendering is turned into null so callers can test for null alone.
        return text.Length == 0 ? null : text;
    }
}
