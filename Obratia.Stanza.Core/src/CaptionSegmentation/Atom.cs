using System.Text;

namespace Obratia.Stanza.CaptionSegmentation;

/// <summary>
/// A single word-like unit the caption layout algorithm operates on.
/// </summary>
public sealed record Atom(string Text)
{
    /// Separator characters to insert after this atom if a break happens at it. Default " " (a space).
    public string Separator { get; init; } = " ";

    /// Whether a break can happen after this atom.
    public bool BreakAfterOpportunity { get; init; } = true;

    public float? StartTime { get; init; }

    public float? EndTime { get; init; }

    public string? Speaker { get; init; }

    /// Forced alignment confidence in [0, 1].
    public double? Confidence { get; init; }

    /// Whether a caption block break must happen before this atom.
    public bool ForceBlockBreakBefore { get; init; }

    /// <summary>
    /// Width is the character count, not the display width, so wide or combining characters are
    /// counted as one each.
    /// </summary>
    public int Width => Text?.Length ?? 0;

    /// <summary>
    /// Width counted as if this atom is followed by its separator.
    /// </summary>
    public int WidthWithSeparator => (Separator?.Length ?? 0) + Width;

    public override string ToString() =>
        Text?.ToString() ?? string.Empty;
}

/// <summary>
/// Tokenizes text into atoms.
/// </summary>
public static class AtomBuilder
{
    public static IReadOnlyList<Atom> FromText(string? text)
    {
        var atoms = new List<Atom>();
        if (string.IsNullOrEmpty(text))
            return atoms;

        var token = new StringBuilder();
        void Flush()
        {
            // Collapses runs of whitespace, so no empty atoms are created.
            if (token.Length == 0)
                return;
            atoms.Add(new Atom(token.ToString()));
            token.Clear();
        }

        foreach (var ch in text)
        {
            if (char.IsWhiteSpace(ch))
            {
                Flush();
            }
            else
            {
                token.Append(ch);
            }
        }
        Flush();
        return atoms;
    }

    public static IReadOnlyList<Atom> FromWords(IEnumerable<string> words)
    {
        var atoms = new List<Atom>();
        foreach (var word in words)
        {
            // Blank entries are skipped and the rest trimmed, so list positions may not match the
            // input words.
            if (!string.IsNullOrWhiteSpace(word))
                atoms.Add(new Atom(word.Trim()));
        }
        return atoms;
    }
}
