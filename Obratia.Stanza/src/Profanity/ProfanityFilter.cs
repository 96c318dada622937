using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Profanity
{
    /// <summary>
    /// The compiled text-matching rules for one profanity word list.
    /// Matching is Unicode-aware in both directions: a word is never matched inside a longer one, even
    /// when either neighbour is a combining mark, connector or digit rather than a letter.
    /// </summary>
    /// <remarks>
    /// Patterns can carry their own boundaries (\b, ^, $) or have one supplied from its match mode - the
    /// mode being the simpler control, since nobody wants to read \b. 
    /// Letters, combining marks, digits and connectors all count as part of a word, so a
    /// whole-word substitution of a curse never alters a longer word that merely contains it.
    /// The filter is immutable once compiled: one can be shared between threads, and editing the list
    /// produces a new filter rather than changing this one.
    /// </remarks>
    public sealed class ProfanityFilter
    {
        /// <summary>
        /// Every match on every pattern is limited by this timeout. Detect skips a pattern that
        /// hits it instead of failing the whole text.
        /// </summary>
        private static readonly TimeSpan MatchTimeout = TimeSpan.FromMilliseconds(250);
    
        /// <summary>The filter the service uses when a program has no filter attached.</summary>
        public static readonly ProfanityFilter Empty = new ProfanityFilter(Array.Empty<Entry>());
    
        private readonly Entry[] _entries;
    
        /// <summary>The boundary in front of a word-matching pattern: one word character wide, so a
        /// combining mark can no more sit over a match than a letter can.</summary>
        private const string NotAfterWordChar = @"(?<![\p{L}\p{Mn}\p{Nd}\p{Pc}])";
    
        /// <summary>The boundary behind one, whichever end of a match the pattern supplies.</summary>
        private const string NotBeforeWordChar  = @"(?![\p{L}\p{Mn}\p{Nd}\p{Pc}])";
    
        private ProfanityFilter(Entry[] entries)
        {
            _entries = entries;
    
            // US + record separators: no pattern, match mode, action or substitution has reason to carry one.
            Fingerprint = string.Join("\u001E", entries.Select(e =>
                string.Join("\u001F", e.Word.Pattern, e.Word.Match, e.Word.Action, e.Word.Substitute)));
        }

        /// <summary>Nothing to detect or substitute: there is no point examining text or reading files.</summary>
        public bool IsEmpty => _entries.Length == 0;
    
        /// <summary>True when at least one word replaces matches with its substitution.</summary>
        public bool HasSubstitutions => _entries.Any(e => e.Word.Action == ProfanityAction.Substitute);
    
        /// <summary>A canonical view of the word list, for deciding whether anything has changed. Fields
        /// that have no part in matching or substituting do not take part in it.</summary>
        public string Fingerprint { get; }
    
        /// <summary>Compiles a word list, reporting every word that could not be used and why.</summary>
        public static ProfanityFilter Compile(ProfanityWordList list, out IReadOnlyList<ProfanityWordError> errors)
        {
            var problems = new List<ProfanityWordError>();
            errors = problems;

            // A null or empty list gives the shared Empty filter with no errors reported.
            if (list?.Words is null || list.Words.Count == 0)
                return Empty;

            var entries = new List<Entry>();
            for (int i = 0; i < list.Words.Count; i++)
            {
                var word = list.Words[i];
                if (string.IsNullOrWhiteSpace(word?.Pattern))
                {
                    problems.Add(new ProfanityWordError(i, "The pattern is empty."));
                    continue;
                }

                try
                {
                    // Compiled twice over: once as the author wrote it, so errors in their pattern
                    // are reported as written rather than as the wrapped form the mode made of it;
                    // once wrapped, for use.
                    var raw = new Regex(word.Pattern, RegexOptions.None, MatchTimeout);
                    // Case-insensitive and culture-invariant, so a match does not depend on the
                    // culture of the thread that compiles it.
                    var regex = new Regex(Wrap(word.Pattern, word.Match), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant, MatchTimeout);

                    // A pattern that matches empty text is ordinary regex behaviour, but in a profanity list
                    // it is always a mistake - e.g. 'a?' or '(word)*' -
                    // and the safer consequence is to not compile it at all.
                    if (regex.IsMatch(string.Empty))
                    {
                        problems.Add(new ProfanityWordError(i, "The pattern matches empty text."));
                        continue;
                    }

                    // Entry keeps the word's index in the original list, with rejected words
                    // counted, so detections and errors refer to the same numbering.
                    entries.Add(new Entry(i, Normalize(word), regex));
                }
                catch (ArgumentException error)
                {
                    // The wrapped Regex constructor throws ArgumentException for a bad pattern and
                    // for a bad timeout. RegexParseException derives from it, so either one lands
                    // here.
                    problems.Add(new ProfanityWordError(i, "The pattern is not a valid regular expression: " + error.Message));
                }
            }

            // If every word was rejected the result is Empty, so IsEmpty holds and the registry
            // treats the filter as nothing set.
            return entries.Count == 0 ? Empty : new ProfanityFilter(entries.ToArray());
        }

        /// <summary>Compiles without reporting - for callers with no list window to report them in.</summary>
        public static ProfanityFilter Compile(ProfanityWordList list) => Compile(list, out _);
    
        /// <summary>Where a word with the given mode may match, around its own pattern.</summary>
        private static string Wrap(string pattern, ProfanityMatchMode match) => match switch
        {
            ProfanityMatchMode.WordStart => NotAfterWordChar + "(?:" + pattern + ")",
            ProfanityMatchMode.WordEnd => "(?:" + pattern + ")" + NotBeforeWordChar,
            ProfanityMatchMode.WholeWord => NotAfterWordChar + "(?:" + pattern + ")" + NotBeforeWordChar,
            _ => pattern,
        };
    
        /// <summary>With its substitute set; a missing one means the default.</summary>
        private static ProfanityWord Normalize(ProfanityWord word) => new ProfanityWord
        {
            Pattern = word.Pattern,
            Match = word.Match,
            Action = word.Action,
            Substitute = word.Substitute ?? ProfanityWordList.DefaultSubstitute,
        };
    
        /// <summary>Every occurrence of any word, ordered by position.</summary>
        public IReadOnlyList<ProfanityDetection> Detect(string text)
        {
            if (IsEmpty || string.IsNullOrEmpty(text)) return Array.Empty<ProfanityDetection>();
    
            var detections = new List<ProfanityDetection>();
            foreach (var entry in _entries)
            {
                try
                {
                    foreach (Match match in entry.Regex.Matches(text))
                    {
                        // The boundaries are invisible, but a match can still be nothing.
                        if (match.Length > 0)
                            detections.Add(new ProfanityDetection(match.Index, match.Length, entry.Index, entry.Word.Action, match.Value));
                    }
                }
                catch (RegexMatchTimeoutException) { /* one pathological pattern shouldn't lose the rest */ }
            }
    
            // Ties on start go to the longer match and then to the earlier word in the list, so
            // the order is deterministic whatever order the entries matched in.
            return detections.OrderBy(d => d.Start).ThenByDescending(d => d.Length).ThenBy(d => d.WordIndex).ToList();
        }

        /// <summary>The words matched, as written where they appeared rather than as the pattern reads -
        /// for a translator, who needs to know which words triggered a rule. A match seen often is shown
        /// once, in the order first found.</summary>
        public static IReadOnlyList<string> DetectedWords(string text, IEnumerable<ProfanityDetection> detections)
        {
            var words = new List<string>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var detection in detections)
            {
                // No \b at a match's edges, so back from the match to the word's own start rather than
                // letting the pattern say where it is, and so on to its end.
                int start = detection.Start;
                int end = detection.End;
                while (start > 0 && IsWordChar(text[start - 1])) start--;
                while (end < text.Length && IsWordChar(text[end])) end++;
    
                string word = text[start..end].Trim();
                // Duplicates are found ignoring case, so "Word" and "WORD" appear once, in the
                // spelling seen first.
                if (word.Length > 0 && seen.Add(word)) words.Add(word);
            }

            return words;
        }

        /// <summary>The same notion of a word character as the match boundaries use.</summary>
        private static bool IsWordChar(char c) => char.GetUnicodeCategory(c) switch
        {
            // Letters / NonSpacing marks / Decimal digit / Connector.
            UnicodeCategory.UppercaseLetter or UnicodeCategory.LowercaseLetter or UnicodeCategory.TitlecaseLetter or
            UnicodeCategory.ModifierLetter or UnicodeCategory.OtherLetter or UnicodeCategory.NonSpacingMark or
            UnicodeCategory.DecimalDigitNumber or UnicodeCategory.ConnectorPunctuation => true,
            _ => false,
        };

        /// <summary>The replacements, left to right and none overlapping - where two words cover overlapping
        /// text, the one that starts first wins and the other is left alone.</summary>
        private IReadOnlyList<ProfanityDetection> Substitutions(string text)
        {
            var result = new List<ProfanityDetection>();
            int nextStart = 0;
            // Detect-only matches are left out here, so a detection never blocks a substitution
            // that overlaps it.
            foreach (var detection in Detect(text).Where(d => d.Action == ProfanityAction.Substitute))
            {
                // Detect sorts by start and then by longest first, so this keeps the earliest and
                // longest match and drops any that begins inside text already taken. For example,
                // matches at [0,5) and [3,8) keep only [0,5).
                if (detection.Start < nextStart) continue;
    
                result.Add(detection);
                nextStart = detection.End;
            }
    
            return result;
        }
    
        private string SubstituteFor(ProfanityDetection detection)
            => _entries.First(e => e.Index == detection.WordIndex).Word.Substitute;
    
        /// <summary>The text with every substitution applied. Never changes anything else.</summary>
        public string Apply(string text) => Apply(text, out _);
    
        /// <summary>As above, reporting how many replacements were made.</summary>
        public string Apply(string text, out int count)
        {
            count = 0;
            // With no substitute words the text is returned as it came, null included.
            if (!HasSubstitutions || string.IsNullOrEmpty(text)) return text;
    
            var detections = Substitutions(text);
            count = detections.Count;
            if (count == 0) return text;
    
            var builder = new StringBuilder(text);
            // Replacements run from the last to the first, so the Start of every earlier detection
            // still points at unchanged text. Going forward, a substitute of a different length
            // would shift every position after it.
            for (int i = detections.Count - 1; i >= 0; i--)
            {
                var detection = detections[i];
                builder.Remove(detection.Start, detection.Length);
                builder.Insert(detection.Start, SubstituteFor(detection));
            }
    
            return builder.ToString();
        }
    
        /// <summary>Applies every substitution in a paragraph's text, going from the end back, so the
        /// positions of the pieces still to come never change. A word crossing a tag's boundary - a
        /// colour, an italic, a rubi gloss - is replaced by joining the pieces it lived in and sharing
        /// the substitute across them: the nearest a text-only list can get to a single piece of it.
        /// Nothing but the words is changed.</summary>
        /// <returns>How many replacements were made.</returns>
        public int ApplyToParagraph(XElement paragraph)
        {
            if (!HasSubstitutions || paragraph is null) return 0;
    
            var segments = new List<(XText Text, int Offset)>();
            var text = new StringBuilder();
            Flatten(paragraph, segments, text);
    
            var detections = Substitutions(text.ToString());
            if (detections.Count == 0) return 0;
    
            // Pieces in a list, rather than reassigned on the fly: writing one in the middle of the pass
            // would shift every offset still to be applied to what follows it.
            var pieces = segments.Select(s => s.Text.Value).ToArray();
            for (int i = detections.Count - 1; i >= 0; i--)
            {
                var detection = detections[i];
                bool putSubstitute = false;
    
                for (int s = 0; s < segments.Count; s++)
                {
                    int offset = segments[s].Offset;
                    int end = offset + segments[s].Text.Value.Length;
                    // Pieces that lie wholly before or after the match are skipped. The ends are
                    // half-open, so a piece that ends exactly where the match starts is not
                    // touched.
                    if (end <= detection.Start || offset >= detection.End) continue;
    
                    int from = Math.Max(detection.Start, offset) - offset;
                    int to = Math.Min(detection.End, end) - offset;
                    // Only the first piece the match touches gets the substitute; every later
                    // piece loses its share of the word. A word split across an italic span
                    // therefore ends up with the substitute in the first span and nothing in the
                    // rest.
                    string piece = putSubstitute ? string.Empty : SubstituteFor(detection);
    
                    // Offsets come from the original pieces. This is sound because detections are
                    // applied from the last to the first and do not overlap, so nothing earlier in
                    // a piece has been edited yet.
                    pieces[s] = pieces[s][..from] + piece + pieces[s][to..];
                    putSubstitute = true;
                }
            }
    
            // The pieces are settled before any are removed - and only once, at the end, rather than
            // once per replacement.
            for (int s = 0; s < segments.Count; s++)
            {
                var node = segments[s].Text;
                // A piece emptied by a substitution is removed rather than kept as an empty text
                // node. This only happens after every replacement has been worked out.
                if (pieces[s].Length > 0)
                    node.Value = pieces[s];
                else
                    node.Remove();
            }
    
            return detections.Count;
        }
    
        /// <summary>The paragraph's text, as its pieces laid end to end, with the node each one came from
        /// - and any line break, which reads as a line feed.</summary>
        private static void Flatten(XElement element, List<(XText, int)> segments, StringBuilder text)
        {
            foreach (var node in element.Nodes())
            {
                switch (node)
                {
                    // A br adds a line feed to the text but records no segment, so a match that
                    // spans it has the line feed counted in its length. The line feed still
                    // belongs to no piece and is never removed.
                    case XElement child when child.Name == TtmlNamespaces.Ttml + "br": text.Append('\n'); break;
                    case XElement child: Flatten(child, segments, text); break;
                    // Each piece's offset is the length of the flattened text before it, br line
                    // feeds included. This is what ties a detection's position back to a node.
                    case XText piece: segments.Add((piece, text.Length)); text.Append(piece.Value); break;
                }
            }
        }
    
        /// <summary>The text with its substitutions drawn out - for a translator, who cannot be expected
        /// to read a file's XML to see what its list is doing.</summary>
        public ProfanityPreview Preview(string text, IReadOnlyList<ProfanityWordError> errors)
        {
            text ??= string.Empty;

            var substitutions = Substitutions(text);
            var segments = new List<ProfanityPreviewSegment>();
            var applied = new StringBuilder();

            // Substitutions, and any detections that do not overlap one (both would claim the
            // same text). Left to right, none overlapping.
            var detections = substitutions
                .Concat(Detect(text).Where(d => d.Action == ProfanityAction.Detect)
                    .Where(d => !substitutions.Any(s => d.Start < s.End && s.Start < d.End)))
                .OrderBy(d => d.Start).ThenByDescending(d => d.Length).ToList();

            int nextStart = 0;
            foreach (var detection in detections)
            {
                // Detect-only matches can still overlap each other, so a later one that starts
                // inside an earlier one is skipped.
                if (detection.Start < nextStart) continue;

                if (detection.Start > nextStart)
                    segments.Add(new ProfanityPreviewSegment(text[nextStart..detection.Start], "text", null));

                bool replaced = detection.Action == ProfanityAction.Substitute;
                segments.Add(new ProfanityPreviewSegment(
                    replaced ? SubstituteFor(detection) : detection.Text,
                    replaced ? "substituted" : "detected",
                    detection.WordIndex));

                nextStart = detection.End;
            }

            if (nextStart < text.Length)
                segments.Add(new ProfanityPreviewSegment(text[nextStart..], "text", null));

            foreach (var segment in segments) applied.Append(segment.Text);

            // Segments are ordered and together cover the whole text, so their concatenation
            // matches what Apply would produce.
            return new ProfanityPreview(applied.ToString(), segments, errors ?? Array.Empty<ProfanityWordError>());
        }
    
        private sealed record Entry(int Index, ProfanityWord Word, Regex Regex);
    }
}
