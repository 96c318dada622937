using System;
using System.Text.RegularExpressions;

namespace Obratia.Stanza.Ttml;

/// <summary>
/// The visible speaker-change marker: a literal template rendered at the start of each new
/// speaker's turn in a caption. Placeholder {id} is the speaker.
///
/// Rendering uses ">> {id}:" by default. A verbatim marker takes its text from a callback
/// instead of a template.
/// </summary>
public sealed class SpeakerChangeMarker
{
    public const string DefaultTemplate = ">> {id}:";
    private static readonly Regex IdPlaceholder = new(@"\{\s*id\s*\}", RegexOptions.Compiled | RegexOptions.IgnoreCase);
    private static readonly char[] Chevrons = ['>', '»'];

    private readonly string _template;
    private readonly Func<string, string> _verbatim;

    private SpeakerChangeMarker(string template, Func<string, string> verbatim = null)
    {
        _template = template;
        _verbatim = verbatim;
    }

    /// <summary>A marker from a configured template; null when the template is blank.</summary>
    public static SpeakerChangeMarker From(string template) =>
        string.IsNullOrWhiteSpace(template) ? null : new SpeakerChangeMarker(template);

    /// <summary>A marker whose text is given verbatim by <paramref name="markerFor"/> rather than
    /// formatted from a template.</summary>
    public static SpeakerChangeMarker Verbatim(Func<string, string> markerFor) =>
        new(null, markerFor ?? (_ => null));

    public string Template => _template;

    /// <summary>Render the marker for a speaker, trimmed with a trailing space to join the speaker's text.</summary>
    public string Render(string speaker)
    {
        // A verbatim callback that returns null renders as empty, meaning no marker.
        string raw = _verbatim != null
            ? (_verbatim(speaker) ?? string.Empty)
            : IdPlaceholder.Replace(_template, speaker ?? string.Empty);

        // The result is trimmed and then given exactly one trailing space, so width is stable. For
        // example, ">> A:" renders as ">> A: ", which is 6 characters.
        string trimmed = raw.Trim();
        return trimmed.Length == 0 ? string.Empty : trimmed + " ";
    }

    /// <summary>The rendered marker's width, in characters.</summary>
    public int Width(string speaker) => Render(speaker).Length;

    /// <summary>
    /// A line's text with a leading dash or chevrons removed, along with the whitespace around them.
    ///
    /// A writing dash goes too: it stands in for the marker, so leaving it in front of a
    /// marker would print the line as `- &gt;&gt; ID: …`.
    /// </summary>
    public static string StripLeading(string text)
    {
        if (string.IsNullOrEmpty(text)) return text;

        int i = SkipWhitespace(text, 0);
        // Text that is only whitespace comes back empty.
        if (i >= text.Length) return text.TrimStart();

        if (SpeakerAgents.IsDash(text[i]))
        {
            int afterDash = SkipWhitespace(text, i + 1);
            // A dash followed by a number is speech, not a marker.
            return afterDash < text.Length && char.IsDigit(text[afterDash])
                ? text.TrimStart()
                : text.Substring(afterDash);
        }

        if (Array.IndexOf(Chevrons, text[i]) >= 0)
        {
            while (i < text.Length && Array.IndexOf(Chevrons, text[i]) >= 0) i++;
            return text.Substring(SkipWhitespace(text, i));
        }

        return text.TrimStart();
    }

    private static int SkipWhitespace(string text, int from)
    {
        int i = from;
        while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
        return i;
    }
}
