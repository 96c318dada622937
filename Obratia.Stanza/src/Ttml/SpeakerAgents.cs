using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Obratia.Stanza.Ttml;

/// <summary>
/// Speaker attribution as it is represented IN the captions themselves, rather than
/// discarded at the recognition boundary.
///
/// <c>ttm:agent</c> names WHO is talking, a span carrying our own <c>role="speakerChange"</c>
/// is a displayed speaker-change marker, and an attributed span can carry <c>tts:color</c>.
///
/// This class works out which spans originate from which speaker, and where a speaker
/// change actually occurs.
/// </summary>
public static class SpeakerAgents
{
    /// <summary>Attribute naming the speaker a caption run is spoken by.</summary>
    public static readonly XName AgentAttribute = TtmlNamespaces.Ttm + "agent";

    /// <summary>Per-agent text colour.</summary>
    public static readonly XName ColorAttribute = TtmlNamespaces.Tts + "color";

    public static readonly XName RoleAttribute = TtmlNamespaces.Obratia + "role";

    /// <summary>Attribute naming a speaker profile.</summary>
    public static readonly XName ProfileAttribute = TtmlNamespaces.Obratia + "speakerProfile";

    /// <summary>Attribute carrying a speaker profile score.</summary>
    public static readonly XName ProfileScoreAttribute = TtmlNamespaces.Obratia + "speakerProfileScore";

    // Matches the engine's indexed ids. Kept private on purpose: callers ask IsEngineSpeakerId instead.
    private static readonly Regex EngineSpeakerId = new(@"^speaker\d+$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>Whether a speaker id is a placeholder from unattributed recognition.</summary>
    public static bool IsEngineSpeakerId(string id) => !string.IsNullOrEmpty(id) && EngineSpeakerId.IsMatch(id);

    /// <summary>Dash glyphs that can open a spoken turn.</summary>
    private static readonly char[] DashCharacters = ['-', '–', '—'];

    /// <summary>
    /// Whether <paramref name="c"/> is one of the dash glyphs that can open a spoken turn.
    /// </summary>
    public static bool IsDash(char c) => DashCharacters.Contains(c);

    /// <summary>
    /// Whether the lines of one caption are spoken by more than one speaker.
    /// </summary>
    public static bool IsMultiSpeaker(IReadOnlyList<string> lineSpeakers) =>
        lineSpeakers != null &&
        lineSpeakers.Where(s => !string.IsNullOrEmpty(s)).Distinct().Count() > 1;

    /// <summary>
    /// The dash written before one spoken turn of dialogue.
    /// </summary>
    public const string DialogueDash = "- ";

    /// <summary>
    /// The role that marks a span as a speaker-change marker.
    /// </summary>
    public const string SpeakerChangeRole = "speakerChange";

    /// <summary>Whether <paramref name="text"/> already opens with a dialogue dash.</summary>
    public static bool StartsWithDash(string text)
    {
        string trimmed = text?.TrimStart();
        // Null, empty or all-whitespace text never counts as dashed.
        return trimmed?.Length > 0 && IsDash(trimmed[0]);
    }

    /// <summary>The characters a turn costs at the left of its line: the dash, or nothing when one is already written.</summary>
    public static int DashWidth(string lineText) => StartsWithDash(lineText) ? 0 : DialogueDash.Length;

    /// <summary>
    /// Ensures the line opens with a dialogue dash, adding one when speech begins without it.
    /// Already-dashed lines pass through untouched.
    /// </summary>
    public static string EnsureDialogueDash(string line)
    {
        string trimmed = line?.TrimStart() ?? string.Empty;
        // Blank or whitespace-only input is returned as it came in, without a dash added.
        if (trimmed.Length == 0) return line;
        // Leading whitespace is dropped in both branches, so the dash always sits at the start of
        // the line.
        return StartsWithDash(trimmed) ? trimmed : DialogueDash + trimmed;
    }

    /// <summary>
    /// Whether a line spoken by <paramref name="lineSpeaker"/> starts a new turn after
    /// <paramref name="previousSpeaker"/>. A line with no known speaker never does.
    /// </summary>
    public static bool StartsTurn(string lineSpeaker, string previousSpeaker) =>
        !string.IsNullOrEmpty(lineSpeaker) && lineSpeaker != previousSpeaker;

    /// <summary>The last known speaker among the lines, or <paramref name="fallback"/> when none is known.</summary>
    public static string LastSpeaker(IReadOnlyList<string> lineSpeakers, string fallback)
    {
        // A null list is treated as empty and yields the fallback.
        for (int i = (lineSpeakers?.Count ?? 0) - 1; i >= 0; i--)
        {
            if (!string.IsNullOrEmpty(lineSpeakers[i])) return lineSpeakers[i];
        }
        return fallback;
    }

    /// <summary>
    /// Wrap a paragraph's line text in spans so the speaker can be attributed per line.
    /// A paragraph with no explicit spans is otherwise a single run, and a run cannot carry
    /// two agents.
    /// </summary>
    public static void WrapBareText(XElement p)
    {
        if (p == null) return;
        // The node list is copied with ToList so ReplaceWith does not change the sequence while it
        // is being walked.
        foreach (XNode node in p.Nodes().ToList())
        {
            if (node is XText text)
            {
                var span = new XElement(TtmlNamespaces.Ttml + "span");
                span.Add(new XText(text.Value));
                text.ReplaceWith(span);
            }
        }
    }

    /// <summary>
    /// Attribute every span of a paragraph to <paramref name="speaker"/>, with its colour when one
    /// is given. Bare text is wrapped in spans first. No-op without a speaker.
    /// </summary>
    public static void ApplyAgent(XElement p, string speaker, string color = null)
    {
        if (p == null || string.IsNullOrEmpty(speaker)) return;

        WrapBareText(p);
        // Only direct child spans are attributed. Spans nested deeper keep whatever agent they
        // already carry.
        foreach (XElement span in p.Elements(TtmlNamespaces.Ttml + "span"))
        {
            Attribute(span, speaker, color);
        }
    }

    /// <summary>
    /// Insert the displayed speaker-change marker (e.g. <c>&gt;&gt; ID</c>) at the start of a
    /// paragraph, when <paramref name="speaker"/> changes from
    /// <paramref name="annotation"/>.<see cref="SpeakerAnnotation.PreviousSpeaker"/>.
    ///
    /// Any marker or dash already leading the paragraph's text is stripped, so the inserted
    /// marker is the single visible prefix. No-op when no marker was requested for this
    /// annotation or the speaker did not change.
    /// </summary>
    public static void InsertSpeakerChangeMarker(XElement p, string speaker, SpeakerAnnotation annotation)
    {
        // MarkerFor returns null for the same speaker, no configured marker, or an empty
        // rendering. Any of these leaves the paragraph untouched.
        string marker = annotation?.MarkerFor(speaker, annotation.PreviousSpeaker);
        if (p == null || marker == null) return;

        // Stripping must come before AddFirst. Otherwise the first text node found would be the
        // new marker's own text, and its chevrons would be removed.
        StripLeadingMarkerText(p);
        p.AddFirst(MarkerSpan(marker, speaker, annotation.ColorFor(speaker)));
    }

    private static void StripLeadingMarkerText(XElement p)
    {
        // Only the first text node in document order is touched, even if it sits inside a nested
        // span, because that is the text shown first.
        XText first = p.DescendantNodes().OfType<XText>().FirstOrDefault();
        if (first == null) return;

        first.Value = SpeakerChangeMarker.StripLeading(first.Value);
    }

    /// <summary>
    /// Build a caption paragraph from its lines, attributing each line to its speaker.
    ///
    /// Most captions are a single speaker, and stay that way: the speaker is applied to the whole
    /// paragraph and the displayed marker is inserted exactly once.
    ///
    /// Only a genuinely two-handed caption falls through to the per-line spans.
    /// </summary>
    public static XElement BuildParagraph(IReadOnlyList<string> lines, IReadOnlyList<string> lineSpeakers,
                                          SpeakerAnnotation annotation, int maxLineLength, bool reflow = true)
    {
        if (IsMultiSpeaker(lineSpeakers))
        {
            // The two hands cannot share one wrapper.
            return BuildMultiSpeakerParagraph(lines, lineSpeakers, annotation);
        }

        // In the single-speaker path, the first non-empty speaker names the whole paragraph. Lines
        // with a null speaker inherit it.
        string speaker = lineSpeakers?.FirstOrDefault(s => !string.IsNullOrEmpty(s));
        // The marker width is measured here, before reflow, because it shrinks the room the first
        // line has for text.
        int markerWidth = annotation?.MarkerFor(speaker, annotation.PreviousSpeaker)?.Length ?? 0;

        if (reflow)
        {
            string[] reflowed = TTMLFormatting.SquareUpImpl(lines.ToArray());
            // The marker occupies the first line, so reflow has to respect it or
            // the composite line runs past the line budget.
            if (!(markerWidth > 0 && maxLineLength > 0 && reflowed[0].Length + markerWidth > maxLineLength))
            {
                lines = reflowed;
            }
        }

        var p = new XElement(TtmlNamespaces.Ttml + "p");
        for (int i = 0; i < lines.Count; i++)
        {
            if (i > 0) p.Add(new XElement(TtmlNamespaces.Ttml + "br"));
            p.Add(new XText(lines[i]));
        }
        // Expansion gets the budget minus the marker width, floored at 1 so a marker wider than
        // the budget never passes zero or a negative width. A non-positive budget is passed
        // through unchanged.
        if (reflow) p = TTMLFormatting.Expand(p, maxLineLength > 0 ? Math.Max(1, maxLineLength - markerWidth) : maxLineLength);

        // Agent and colour go on first and the marker last. That way ApplyAgent's span pass never
        // walks the marker, and the marker's own agent and colour come from MarkerSpan alone.
        ApplyAgent(p, speaker, annotation?.ColorFor(speaker));
        InsertSpeakerChangeMarker(p, speaker, annotation);
        return p;
    }

    /// <summary>
    /// Build the paragraph for a caption whose lines belong to different speakers, one span each.
    /// </summary>
    public static XElement BuildMultiSpeakerParagraph(IReadOnlyList<string> lines, IReadOnlyList<string> lineSpeakers,
                                                      SpeakerAnnotation annotation = null)
    {
        var p = new XElement(TtmlNamespaces.Ttml + "p");
        // The previous speaker is threaded line by line, so a line repeating the speaker above it
        // gets no marker.
        string previous = annotation?.PreviousSpeaker;
        for (int i = 0; i < lines.Count; i++)
        {
            if (i > 0) p.Add(new XElement(TtmlNamespaces.Ttml + "br"));

            // A missing or short speaker list leaves the extra lines unattributed instead of
            // throwing.
            string speaker = lineSpeakers != null && i < lineSpeakers.Count ? lineSpeakers[i] : null;
            string color = annotation?.ColorFor(speaker);
            string marker = annotation?.MarkerFor(speaker, previous);

            // The displayed marker stands in for a written dash, so a turn never carries both.
            string text = lines[i];
            if (marker != null)
            {
                text = SpeakerChangeMarker.StripLeading(text);
                p.Add(MarkerSpan(marker, speaker, color));
            }
            else if (annotation?.Marker == null)
            {
                // Dashes are the fallback for unannotated output. A marked render already
                // distinguishes the turns, and a dash over one would fight it.
                text = EnsureDialogueDash(text);
            }

            var span = new XElement(TtmlNamespaces.Ttml + "span");
            span.Add(new XText(text));
            Attribute(span, speaker, color);
            p.Add(span);

            // Lines with no known speaker do not reset the turn. The next attributed line is
            // compared with the last known speaker.
            if (!string.IsNullOrEmpty(speaker)) previous = speaker;
        }
        return p;
    }

    /// <summary>The <c>ttm:agent</c> an element names, or null when it names none.</summary>
    public static string AgentOf(XElement element) => element?.Attribute(AgentAttribute)?.Value;

    /// <summary>
    /// A paragraph's content split at its <c>br</c> elements: one node list per line.
    ///
    /// A paragraph with no explicit line breaks is a single line, however long its text runs.
    /// </summary>
    public static List<List<XNode>> Lines(XElement p)
    {
        // The list starts with one empty line, so an empty or null paragraph yields a single empty
        // line, and a trailing br yields a trailing empty line.
        var lines = new List<List<XNode>> { new() };
        foreach (XNode node in p?.Nodes() ?? Enumerable.Empty<XNode>())
        {
            // Only TTML-namespace br elements split lines. Any other element stays inside the
            // current line.
            if (node is XElement br && br.Name == TtmlNamespaces.Ttml + "br")
            {
                lines.Add(new List<XNode>());
            }
            else
            {
                // Line breaks are consumed here. Rebuild creates new br elements in their place,
                // so the original br nodes are not kept.
                lines[^1].Add(node);
            }
        }
        return lines;
    }

    /// <summary>Reassemble a paragraph's content from per-line node lists.</summary>
    public static List<XNode> Rebuild(IReadOnlyList<List<XNode>> lines)
    {
        var nodes = new List<XNode>();
        for (int i = 0; i < lines.Count; i++)
        {
            if (i > 0) nodes.Add(new XElement(TtmlNamespaces.Ttml + "br"));
            nodes.AddRange(lines[i]);
        }
        return nodes;
    }

    /// <summary>
    /// The <c>ttm:agent</c> attributed to a single line.
    ///
    /// Which speaker a line belongs to is read from its CONTENT - the agent on its text spans -
    /// not from a leading dash. Only when no text span carries an agent is the agent of a
    /// speakerChange marker on the line used. A line carrying no agent at all yields null.
    /// </summary>
    public static string SpeakerOfLine(IEnumerable<XNode> line)
    {
        var elements = line.OfType<XElement>().ToList();
        // The line's text spans take precedence. A stale marker agent can therefore never override
        // who the text belongs to, which is what ReconcileMarkers depends on to repair markers.
        return elements.Where(e => !IsSpeakerChangeMarker(e)).Select(AgentOf).FirstOrDefault(v => !string.IsNullOrEmpty(v))
               ?? elements.Where(IsSpeakerChangeMarker).Select(AgentOf).FirstOrDefault(v => !string.IsNullOrEmpty(v));
    }

    /// <summary>
    /// Each line's speaker for a paragraph, in order.
    ///
    /// The count always matches <see cref="Lines"/>; a line without an agent yields null, as
    /// decided by <see cref="SpeakerOfLine"/>.
    /// </summary>
    public static IReadOnlyList<string> LineSpeakers(XElement p) => Lines(p).Select(SpeakerOfLine).ToList();

    /// <summary>
    /// The speakerChange marker a line leads with, when it does.
    /// </summary>
    public static XElement LeadingMarker(IEnumerable<XNode> line)
    {
        // Whitespace a reflow left between the break and the marker does not change what leads the line.
        if (line.FirstOrDefault(n => n is not XText text || !string.IsNullOrWhiteSpace(text.Value)) is not XElement first)
            return null;

        return IsSpeakerChangeMarker(first) ? first : null;
    }

    /// <summary>Set the speaker a span is attributed to.</summary>
    public static void SetAgent(XElement span, string speaker)
    {
        if (string.IsNullOrEmpty(speaker))
        {
            span.Attribute(AgentAttribute)?.Remove();
            return;
        }
        span.SetAttributeValue(AgentAttribute, speaker);
    }

    /// <summary>
    /// Move a span's agent color from one speaker to another.
    ///
    /// Only OUR assignment is touched: a span whose color is something else entirely was colored
    /// deliberately, and changing the speaker has no business overriding that.
    /// </summary>
    public static void ApplyColor(XElement span, string oldColor, string newColor)
    {
        string current = span.Attribute(ColorAttribute)?.Value;
        // A span with no colour counts as ours and takes the new colour. A different colour is
        // left as it is.
        if (!string.IsNullOrEmpty(current) && !SameColor(current, oldColor)) return;
        SetColor(span, newColor);
    }

    private static bool SameColor(string a, string b)
    {
        // A textual match, ignoring case, short-circuits. Otherwise both colours are parsed and
        // compared.
        if (string.Equals(a, b, StringComparison.OrdinalIgnoreCase)) return true;

        // Notations can differ (hex vs rgb(...)), so compare the parsed colors.
        string parsedA = TtmlWrapperHelper.ParseColor(a);
        // A colour that cannot be parsed never matches, so a span with such a colour keeps it.
        return !string.IsNullOrEmpty(parsedA) && parsedA == TtmlWrapperHelper.ParseColor(b);
    }

    /// <summary>Set a span's agent color, removing it when the speaker has none.</summary>
    public static void SetColor(XElement span, string color)
    {
        if (string.IsNullOrEmpty(color))
        {
            span.Attribute(ColorAttribute)?.Remove();
            return;
        }
        span.SetAttributeValue(ColorAttribute, color);
    }

    /// <summary>
    /// Delete every speakerChange marker span in a paragraph, together with its text.
    /// Returns whether any marker was removed.
    /// </summary>
    public static bool RemoveMarkers(XElement p)
    {
        // Markers are collected before removal so the enumeration is not changed while it runs.
        List<XElement> markers = SpeakerChangeMarkers(p).ToList();
        foreach (XElement marker in markers)
        {
            marker.Remove();
        }
        return markers.Count > 0;
    }

    /// <summary>
    /// Rewrite the text of every existing marker to read as <paramref name="displayName"/>
    /// names it now, leaving the marker's colour, agent and position untouched.
    /// Returns whether any marker text changed.
    /// </summary>
    public static bool RewriteMarkerText(XElement p, SpeakerChangeMarker marker, Func<string, string> displayName)
    {
        var rewrote = false;
        // The marker list is copied with ToList because ReplaceNodes changes the tree during the
        // loop.
        foreach (XElement span in SpeakerChangeMarkers(p).ToList())
        {
            string speaker = AgentOf(span);
            string text = marker?.Render(displayName?.Invoke(speaker) ?? speaker);
            // An empty rendering leaves the marker unchanged. An unchanged text is skipped, so the
            // return value reports real edits only.
            if (string.IsNullOrEmpty(text) || span.Value == text) continue;

            span.ReplaceNodes(new XText(text));
            rewrote = true;
        }
        return rewrote;
    }

    /// <summary>
    /// Bring a paragraph's speakerChange markers in line with who actually talks there.
    ///
    /// For each line:
    ///  - a new turn whose marker names the right speaker is left alone;
    ///  - a new turn naming the wrong one has its marker's agent fixed (and recoloured);
    ///  - a new turn with no marker gets one, when <paramref name="create"/> is set;
    ///  - a line that does not start a new turn must not carry a marker at all.
    ///
    /// <paramref name="color"/> maps a speaker to its display colour, or null for the
    /// plain-text kind which carries none.
    ///
    /// Returns the final speaker, so the caller can thread turns across caption boundaries the
    /// same way <see cref="BuildParagraph"/> does while authoring.
    /// </summary>
    public static string ReconcileMarkers(XElement p, string previousSpeaker, SpeakerChangeMarker marker, bool create,
                                          Func<string, string> displayName, Func<string, string> color)
    {
        List<List<XNode>> lines = Lines(p);
        string previous = previousSpeaker;
        var changed = false;

        foreach (List<XNode> line in lines)
        {
            string speaker = SpeakerOfLine(line);
            XElement existing = LeadingMarker(line);

            // A line with no known speaker never starts a turn, so any marker it carries is
            // removed.
            if (!StartsTurn(speaker, previous))
            {
                // A line that does not start a new turn must not carry a marker.
                if (existing != null)
                {
                    // Removal happens only in the per-line list. The paragraph itself changes only
                    // through the ReplaceNodes call after the loop, and only when something
                    // changed.
                    line.Remove(existing);
                    changed = true;
                }
            }
            else if (existing != null)
            {
                if (AgentOf(existing) != speaker)
                {
                    SetAgent(existing, speaker);
                    changed = true;
                }
                // A null colour function leaves the marker's existing colour alone. Returning null
                // from it instead clears the colour.
                if (color != null)
                {
                    string want = color(speaker);
                    if (existing.Attribute(ColorAttribute)?.Value != want)
                    {
                        if (string.IsNullOrEmpty(want)) existing.Attribute(ColorAttribute)?.Remove();
                        else existing.SetAttributeValue(ColorAttribute, want);
                        changed = true;
                    }
                }
            }
            else if (create)
            {
                // The marker is rendered from the display name when one is given, but its agent
                // stays the raw speaker id.
                string text = marker?.Render(displayName?.Invoke(speaker) ?? speaker);
                if (!string.IsNullOrEmpty(text))
                {
                    line.Insert(0, MarkerSpan(text, speaker, color?.Invoke(speaker)));
                    changed = true;
                }
            }

            // The previous speaker is updated even on lines whose marker was left alone, so the
            // value returned is the last known speaker of the paragraph.
            if (!string.IsNullOrEmpty(speaker)) previous = speaker;
        }

        // The paragraph is rebuilt only when something changed, so untouched paragraphs keep their
        // original br nodes.
        if (changed) p.ReplaceNodes(Rebuild(lines));
        return previous;
    }

    /// <summary>Every agent an element's subtree is attributed to, without repeats.</summary>
    public static IEnumerable<string> ReferencedAgents(XElement element) =>
        element.DescendantsAndSelf().Select(e => (string)e.Attribute(TtmlNamespaces.Ttm + "agent"))
               .Where(v => !string.IsNullOrEmpty(v)).Distinct();

    /// <summary>Whether this element is one of our SpeakerChangeRole annotation markers.</summary>
    public static bool IsSpeakerChangeMarker(XElement element) =>
        element != null && element.Name == TtmlNamespaces.Ttml + "span" &&
        element.Attribute(RoleAttribute)?.Value == SpeakerChangeRole;

    /// <summary>Every speakerChange marker in a paragraph, in document order.</summary>
    public static IEnumerable<XElement> SpeakerChangeMarkers(XElement element) =>
        element.DescendantsAndSelf(TtmlNamespaces.Ttml + "span").Where(IsSpeakerChangeMarker);

    private static XElement MarkerSpan(string marker, string speaker, string color)
    {
        var span = new XElement(TtmlNamespaces.Ttml + "span");
        span.Add(new XText(marker));
        span.SetAttributeValue(RoleAttribute, SpeakerChangeRole);
        Attribute(span, speaker, color);
        return span;
    }

    /// <summary>
    /// Without a speaker nothing is set, not even the colour. A colour on its own would not be tied
    /// to any agent.
    /// </summary>
    private static void Attribute(XElement span, string speaker, string color)
    {
        if (string.IsNullOrEmpty(speaker)) return;
        span.SetAttributeValue(TtmlNamespaces.Ttm + "agent", speaker);
        if (!string.IsNullOrEmpty(color)) span.SetAttributeValue(TtmlNamespaces.Tts + "color", color);
    }
}
