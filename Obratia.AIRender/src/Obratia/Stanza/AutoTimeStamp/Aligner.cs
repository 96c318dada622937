using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Obratia.Stanza.AutoTimeStamp;

/// <summary>
/// Aligns a reference transcript to the recognizer's timed words: the transcript's words become
/// tokens tagged with their line, the recognized words are matched to them by a DTW (edit
/// distance) alignment with the <see cref="Settings"/> penalties, and each line gets the times of
/// its first and last matched word and a confidence.
/// </summary>
public static class Aligner
{
    private static readonly Regex NonVerbal = new(@"\[[^\]]*\]|\([^)]*\)|\*[^*]*\*|♪[^♪]*♪", RegexOptions.Compiled);
    private static readonly Regex Spaces = new(@"\s+", RegexOptions.Compiled);

    /// <summary>
    /// Text without its non-verbal tags ([music], (laughs), *sigh*, ♪ lyrics ♪), spaces collapsed.
    /// </summary>
    public static string RemoveNonVerbalResults(string text)
    {
        if (string.IsNullOrEmpty(text)) return text;
        return Spaces.Replace(NonVerbal.Replace(text, " "), " ").Trim();
    }

    /// <summary>
    /// The tokens of the lines (lower case, punctuation removed, tags dropped) and the reference
    /// script the recognizer's grammar is built from: the tokens joined by spaces.
    /// </summary>
    public static (Token[] tokens, string referenceScript) ProcessInput(string[] lines)
    {
        var tokens = new List<Token>();
        for (int line = 0; line < lines.Length; line++)
        {
            foreach (var raw in RemoveNonVerbalResults(lines[line] ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var word = Normalize(raw);
                if (word.Length > 0)
                    tokens.Add(new Token(word, line));
            }
        }
        return (tokens.ToArray(), string.Join(' ', tokens.Select(t => t.word)));
    }

    /// <summary>
    /// Per line: begin and end of its aligned words (null when none aligned or the line's
    /// confidence is below <see cref="Settings.MinConfidence"/>) and the line's confidence, the mean
    /// over its tokens (a substituted word counts at a penalty, a missing one as 0).
    /// </summary>
    public static (float?[] begin, float?[] end, float?[] confidence) ProcessResults(Token[] tokens, string[] lines,
        int lineCount, IEnumerable<string> results)
    {
        var words = ParseWords(results);
        var aligned = Align(tokens, words);

        var begin = new float?[lineCount];
        var end = new float?[lineCount];
        var confidence = new float?[lineCount];
        for (int line = 0; line < lineCount; line++)
        {
            var lineWords = Enumerable.Range(0, tokens.Length).Where(i => tokens[i].line == line).Select(i => aligned[i]).ToList();
            if (lineWords.Count == 0)
                continue;
            confidence[line] = lineWords.Average(w => w.conf ?? 0f);
            var timed = lineWords.Where(w => w.begin.HasValue && w.end.HasValue).ToList();
            if (timed.Count == 0 || confidence[line] < Settings.MinConfidence)
                continue;
            begin[line] = timed.First().begin;
            end[line] = Math.Max(timed.Last().end!.Value, begin[line]!.Value + Settings.MinDuration);
        }

        // Close short gaps between neighbouring lines: the earlier line is held until the next begins.
        for (int line = 0; line + 1 < lineCount; line++)
        {
            if (end[line] is not float e || begin[line + 1] is not float next)
                continue;
            if (next > e && next - e < Settings.MaxGapClosure)
                end[line] = next;
            else if (next < e && next > begin[line])
                end[line] = next;
        }
        return (begin, end, confidence);
    }

    private static string Normalize(string word)
    {
        var sb = new StringBuilder();
        foreach (var c in word.ToLowerInvariant())
            if (char.IsLetterOrDigit(c) || c == '\'')
                sb.Append(c);
        return sb.ToString().Trim('\'');
    }

    /// <summary>The timed words of the recognizer's JSON results, in order, without [unk].</summary>
    private static List<ResultWord> ParseWords(IEnumerable<string> results)
    {
        var words = new List<ResultWord>();
        foreach (var json in results)
        {
            if (string.IsNullOrWhiteSpace(json)) continue;
            if (JObject.Parse(json)["result"] is not JArray items) continue;
            foreach (var item in items)
            {
                var word = (string?)item["word"];
                if (string.IsNullOrEmpty(word) || word == "[unk]") continue;
                words.Add(new ResultWord(Normalize(word), (float?)item["start"], (float?)item["end"], (float?)item["conf"]));
            }
        }
        return words;
    }

    /// <summary>
    /// The recognized word paired with each token by the cheapest edit path: a match keeps the
    /// word's confidence, a substitution takes it at <see cref="Settings.SubstitutionConfidencePenalty"/>,
    /// a token with no word gets no times and confidence 0.
    /// </summary>
    private static ResultWord[] Align(Token[] tokens, List<ResultWord> words)
    {
        int n = tokens.Length, m = words.Count;
        var cost = new float[n + 1, m + 1];
        for (int i = 1; i <= n; i++) cost[i, 0] = i * Settings.DeletionPenalty;
        for (int j = 1; j <= m; j++) cost[0, j] = j * Settings.InsertionPenalty;
        for (int i = 1; i <= n; i++)
        {
            for (int j = 1; j <= m; j++)
            {
                float pair = cost[i - 1, j - 1] + (tokens[i - 1].word == words[j - 1].word ? 0 : Settings.SubstitutionPenalty);
                cost[i, j] = Math.Min(pair, Math.Min(cost[i - 1, j] + Settings.DeletionPenalty, cost[i, j - 1] + Settings.InsertionPenalty));
            }
        }

        var aligned = new ResultWord[n];
        for (int i = n, j = m; i > 0;)
        {
            var token = tokens[i - 1];
            if (j > 0)
            {
                bool match = token.word == words[j - 1].word;
                float pair = cost[i - 1, j - 1] + (match ? 0 : Settings.SubstitutionPenalty);
                if (cost[i, j] == pair)
                {
                    var w = words[j - 1];
                    aligned[i - 1] = new ResultWord(token.word, w.begin, w.end,
                        match ? w.conf : w.conf * Settings.SubstitutionConfidencePenalty, token.line);
                    i--; j--;
                    continue;
                }
                if (cost[i, j] == cost[i, j - 1] + Settings.InsertionPenalty)
                {
                    j--;
                    continue;
                }
            }
            aligned[i - 1] = new ResultWord(token.word, null, null, 0f, token.line);
            i--;
        }
        return aligned;
    }
}
