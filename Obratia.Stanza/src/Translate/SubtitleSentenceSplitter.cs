using System.Text;
using System.Text.RegularExpressions;
using Obratia.Stanza.CaptionSegmentation;

namespace Obratia.Stanza.Translate;

/// <summary>
/// Regroups captions into whole sentences for translation. Each caption's time is shared among its
/// words in proportion to their length, and a sentence runs from its first word's begin to its last
/// word's end, with the mean confidence of the captions it takes words from. Sentence ends are read
/// with the language's lexicon (so "Mr." or "e.g." do not end one); in scripts without spaces, text
/// is cut after sentence punctuation.
/// </summary>
public class SubtitleSentenceSplitter : ISentenceSplitter
{
    private static readonly Regex Spaces = new(@"\s+", RegexOptions.Compiled);
    private static readonly Regex AfterSentencePunctuation = new(@"(?<=[。！？!?…])", RegexOptions.Compiled);

    private readonly LexicalBreakCostModel _model;
    private readonly bool _spacesWords;

    public SubtitleSentenceSplitter(string language)
    {
        _model = LanguageSupport.CostModelFor(language);
        _spacesWords = LanguageSupport.LexiconFor(language).SpacesWords;
    }

    public Task<List<TimedSubtitle>> Split(IList<TimedSubtitle> subtitles, CancellationToken token)
    {
        var words = new List<Word>();
        foreach (var subtitle in subtitles)
        {
            token.ThrowIfCancellationRequested();
            string[] pieces = _spacesWords
                ? Spaces.Split(subtitle.text ?? string.Empty).Where(w => w.Length > 0).ToArray()
                : AfterSentencePunctuation.Split((subtitle.text ?? string.Empty).Replace("\n", "")).Where(w => w.Trim().Length > 0).ToArray();
            int characters = pieces.Sum(p => p.Length);
            float? start = subtitle.begin;
            foreach (string piece in pieces)
            {
                float? share = (subtitle.end - subtitle.begin) * piece.Length / characters;
                words.Add(new Word(piece, start, piece == pieces[^1] ? subtitle.end : start + share, subtitle.confidence));
                start += share;
            }
        }

        var sentences = new List<TimedSubtitle>();
        int first = 0;
        for (int i = 0; i < words.Count; i++)
        {
            string? next = i + 1 < words.Count ? words[i + 1].Text : null;
            bool ends = next == null || (_spacesWords
                ? _model.EndsSentence(words[i].Text, next)
                : ScriptRules.EndsSentencePunctuation(words[i].Text));
            if (!ends)
            {
                continue;
            }

            var sentence = words.GetRange(first, i - first + 1);
            var text = new StringBuilder();
            foreach (var word in sentence)
            {
                if (text.Length > 0 && _spacesWords)
                {
                    text.Append(' ');
                }

                text.Append(word.Text);
            }

            sentences.Add(new TimedSubtitle(sentence[0].Begin, sentence[^1].End,
                sentence.Average(w => w.Confidence), text.ToString().Trim()));
            first = i + 1;
        }

        return Task.FromResult(sentences);
    }

    private record Word(string Text, float? Begin, float? End, float Confidence);
}
