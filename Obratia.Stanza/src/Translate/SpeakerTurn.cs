using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Translate;

/// <summary>
/// One or more consecutive &lt;p&gt; blocks that show the same speaker and all of whose texts
/// share the same &lt;span style="speakerMarker"&gt;.
/// </summary>
public sealed class SpeakerTurn(string key, string speaker, XElement? marker, string? color)
{
  /// <summary>A grouping key; set by Read.</summary>
  public string Key { get; } = key;

  /// <summary>The shown speaker id, null if unknown.</summary>
  public string? Speaker { get; } = speaker;

  /// <summary>The speakerMarker span element, null if missing.</summary>
  public XElement? Marker { get; } = marker;

  /// <summary>The speaker's color, null if the speaker is unknown or not in the template.</summary>
  public string? Color { get; } = color;

  public List<TimedSubtitle> Subtitles { get; } = [];
  public bool HasText => Subtitles.Any(s => !string.IsNullOrWhiteSpace(s.text));

  /// <summary>
  /// A copy of the speaker marker element holding <paramref name="text"/>, ready to be used as wrapper element.
  /// The copy is necessary because the Marker element can be a child of the p/span element.
  /// </summary>
  public XElement? MarkerSpan(string text)
  {
    if (Marker == null) return null;
    var copy = new XElement(Marker);
    copy.ReplaceNodes(new XText(text));
    return copy;
  }

  /// <summary>
  /// Reads the screened <paramref name="paragraphs"/> of <paramref name="source"/> into turns,
  /// splitting lines inside the paragraphs on speaker changes. Screenplay is broken on character
  /// name changes, too: lines speaking a different character than the closing marker have no
  /// speaker change marker between them and would otherwise be merged
  /// into the turn of the marker. The timing of split paragraphs is assigned to the pieces
  /// proportionally to their text length.
  /// </summary>
  public static List<SpeakerTurn> Read(TtmlWrapper source, IEnumerable<PElementWrapper> paragraphs)
  {
    var turns = new List<SpeakerTurn>();
    SpeakerTurn? current = null;
    foreach (var pw in paragraphs)
    {
      foreach (var piece in Pieces(source, pw))
      {
        // True only for a piece with blank text and no marker. Such a piece never starts a turn
        // unless there is no current turn yet.
        var newTurn = string.IsNullOrWhiteSpace(piece.Subtitle.text) && piece.Marker == null;
        // An empty, marker-less piece joins the current turn. Otherwise a marker or a change of
        // the speaker starts a new turn.
        if (current == null || (!newTurn && (piece.Marker != null || piece.Speaker != current.Speaker)))
        {
          // Keys are the turn's index as invariant text, so they are "0", "1", "2"… in reading
          // order and unique within one Read call.
          current = new SpeakerTurn(
            turns.Count.ToString(System.Globalization.CultureInfo.InvariantCulture),
            piece.Speaker,
            piece.Marker == null ? null : new XElement(piece.Marker),
            piece.Color);
          turns.Add(current);
        }

        current.Subtitles.Add(piece.Subtitle);
      }
    }
    return turns;
  }

  private static List<Piece> Pieces(TtmlWrapper source, PElementWrapper pw)
  {
    // Group lines on speaker changes. A marker-less interruption in a screenplay p element
    // ends at the next change marker, so a piece that shows the former speaker again starts a
    // group of its own.
    var groups = new List<(string Speaker, XElement? Marker, List<List<XNode>> Lines)>();
    foreach (var line in SpeakerAgents.Lines(pw.XElement))
    {
      var marker = SpeakerAgents.LeadingMarker(line);
      var last = groups.Count > 0 ? groups[^1] : default;
      // A change marker means the line speaks the (possibly new) character of this group. A line
      // speaking someone else than the current group (screenplay marker-less interruption) starts
      // a group of its own.
      var speaker = SpeakerAgents.SpeakerOfLine(line) ?? last.Speaker;
      if (groups.Count == 0 || marker != null || speaker != last.Speaker)
        groups.Add((speaker, marker, [line]));
      else
        last.Lines.Add(line);
    }

    var texts = groups.Select(g => TextOf(pw.XElement, g.Lines)).ToList();
    var totalLength = texts.Sum(t => t.Length);
    // shares[i] is the fraction of the text before group i, with shares[0] = 0. For example,
    // lengths 10 and 30 give shares 0, 0.25 and 1.0.
    var shares = new float[groups.Count + 1];
    var used = 0;
    for (int i = 0; i < groups.Count; i++)
    {
      used += texts[i].Length;
      // If all texts are empty, time is split evenly: three groups give 1/3, 2/3 and 1.
      shares[i + 1] = totalLength > 0 ? (float)used / totalLength : (float)(i + 1) / groups.Count;
    }

    var pieces = new List<Piece>(groups.Count);
    for (int i = 0; i < groups.Count; i++)
    {
      var begin = pw.Begin;
      var end = pw.End;
      if (begin.HasValue && end.HasValue)
      {
        var span = end.Value - begin.Value;
        // The first piece keeps the paragraph's own begin and the last keeps its own end, so
        // rounding never moves the outer bounds. For example, 0–8s split 10/30 gives 0–2s and
        // 2–8s.
        if (i > 0) begin = pw.Begin + span * shares[i];
        if (i < groups.Count - 1) end = pw.Begin + span * shares[i + 1];
      }

      var (speaker, marker, lines) = groups[i];
      pieces.Add(new Piece(new TimedSubtitle(begin, end, 1f, texts[i]), speaker, marker,
        SpeakerColor(source, speaker, lines)));
    }
    return pieces;
  }

  /// <summary>Plain text of the given lines of <paramref name="p"/>, excluding markers.</summary>
  private static string TextOf(XElement p, List<List<XNode>> lines)
  {
    var group = new XElement(p.Name, SpeakerAgents.Rebuild(lines));
    SpeakerAgents.RemoveMarkers(group);
    return TTMLFormatting.GetPlainText(group);
  }

  /// <summary>
  /// The speaker's color if the speaker is known in the template and all marker-less speaker
  /// text of the lines has it. A color of an ordinary text span is no speaker color.
  /// </summary>
  private static string? SpeakerColor(TtmlWrapper source, string? speaker, List<List<XNode>> lines)
  {
    var expected = source.AgentColor(speaker);
    if (string.IsNullOrEmpty(expected)) return null;
    var actual = lines.SelectMany(line => line.OfType<XElement>())
        .Where(e => !SpeakerAgents.IsSpeakerChangeMarker(e) &&
                    SpeakerAgents.AgentOf(e) == speaker)
        .Select(e => e.Attribute(SpeakerAgents.ColorAttribute)?.Value)
        .FirstOrDefault();
    // Only the first matching span's color is compared, case-insensitively. A mismatch or missing
    // color yields null, not the template color.
    return string.Equals(actual, expected, StringComparison.OrdinalIgnoreCase) ? actual : null;
  }

  private record Piece(TimedSubtitle Subtitle, string? Speaker, XElement? Marker, string? Color);
}
