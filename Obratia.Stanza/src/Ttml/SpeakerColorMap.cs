using System;
using System.Collections.Generic;
using System.Linq;

namespace Obratia.Stanza.Ttml;

/// <summary>
/// One speaker's entry in a speaker list - the values that can be changed.
///
/// Identity is <see cref="SpeakerId"/>: it is what the ttm:agent attribute of the captions
/// references.
/// </summary>
public class SpeakerEdit
{
    public string SpeakerId { get; set; }
    public string Name { get; set; }

    /// <summary>The speaker's color.</summary>
    public string Color { get; set; }

    /// <summary>The id of the speaker this one is merged into.</summary>
    public string MergeIntoId { get; set; }
}

/// <summary>
/// The per-speaker text color palette, used when a caption is colored BY speaker.
///
/// Colors are assigned in the order speakers are first asked for, from a fixed palette,
/// steering around reserved colors where possible.
/// </summary>
public sealed class SpeakerColorMap
{
    /// <summary>
    /// A small fixed palette with strong separation and decent rendering contrast:
    /// cyan, yellow, magenta (the classic subtitle trio), plus lime, blue and red when more than
    /// three speakers share a caption. Beyond six the palette cycles and distinct speakers simply
    /// share colors.
    /// </summary>
    public static readonly string[] Palette = { "cyan", "yellow", "magenta", "lime", "blue", "red" };

    private readonly Dictionary<string, string> _colors = new(StringComparer.Ordinal);
    private readonly HashSet<string> _reserved = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Speakers whose color was claimed or seeded rather than assigned from the palette here.
    /// </summary>
    private readonly HashSet<string> _fixed = new(StringComparer.Ordinal);

    /// <summary>Ids and their colors.</summary>
    public IReadOnlyDictionary<string, string> Colors => _colors;

    /// <summary>Color for a speaker, assigning the next free palette entry on first call.</summary>
    public string ColorFor(string speaker)
    {
        if (string.IsNullOrEmpty(speaker)) return null;
        // An assignment is permanent, so a speaker keeps its colour for the life of the map.
        if (_colors.TryGetValue(speaker, out string cached)) return cached;

        HashSet<string> used = new(_colors.Values, StringComparer.Ordinal);
        // Reserved colors are never assigned while an alternative exists.
        string[] fresh = _reserved.Count == 0
            ? Palette
            : Palette.Where(c => !_reserved.Contains(c)).ToArray();
        // First choice is a palette colour that is neither used nor reserved. If there is none,
        // the code falls back to cycling through the non-reserved colours. If every colour is
        // reserved, or none are, it takes an unused colour and then cycles the full palette by
        // assignment count.
        string color = Palette.FirstOrDefault(c => !used.Contains(c) && !_reserved.Contains(c))
                       ?? (fresh.Length == 0 || fresh.Length >= Palette.Length
                           ? Palette.FirstOrDefault(c => !used.Contains(c)) ?? Palette[_colors.Count % Palette.Length]
                           : fresh[_colors.Count % fresh.Length]);
        _colors[speaker] = color;
        return color;
    }

    /// <summary>
    /// Claim a color for a speaker outside the palette sequence, marking the speaker fixed.
    ///
    /// No-op when the speaker already has a color, or when the requested color is already held by
    /// a fixed speaker (a duplicate would visually merge two speakers).
    /// </summary>
    public bool Claim(string speaker, string color)
    {
        if (string.IsNullOrEmpty(speaker) || string.IsNullOrEmpty(color) || _colors.ContainsKey(speaker))
            return false;
        // Only colours held by fixed speakers block a claim. A colour assigned from the palette
        // can still be claimed, and the two speakers then share it.
        if (_fixed.Any(id => string.Equals(_colors[id], color, StringComparison.OrdinalIgnoreCase)))
            return false;

        _colors[speaker] = color;
        _fixed.Add(speaker);
        return true;
    }

    /// <summary>
    /// Colors that ColorFor steers new speakers around while an alternative exists.
    /// </summary>
    public void Reserve(IEnumerable<string> colors)
    {
        foreach (var c in colors ?? Enumerable.Empty<string>())
        {
            // Reserved colours are matched ignoring case, but the palette check is exact. For
            // example, reserving "Cyan" still avoids "cyan".
            if (!string.IsNullOrEmpty(c)) _reserved.Add(c);
        }
    }

    /// <summary>
    /// Seed assignments from agents already carrying colors (TTML templates), in document
    /// order, so recolored output stays stable wherever those speakers appear.
    /// </summary>
    public void SeedFrom(IEnumerable<System.Xml.Linq.XElement> agents)
    {
        foreach (System.Xml.Linq.XElement agent in agents ?? Enumerable.Empty<System.Xml.Linq.XElement>())
        {
            string id = agent.Attribute(TtmlNamespaces.Xml + "id")?.Value;
            string color = agent.Attribute(TtmlNamespaces.Tts + "color")?.Value;
            // The first occurrence of an id wins. Later agents with the same id, or with no
            // colour, are ignored.
            if (!string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(color) && !_colors.ContainsKey(id))
            {
                _colors[id] = color;
                _fixed.Add(id);
            }
        }
    }
}
