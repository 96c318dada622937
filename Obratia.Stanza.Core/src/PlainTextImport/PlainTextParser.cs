using System.Runtime.CompilerServices;
using System.Text;
using Obratia.Stanza.CaptionSegmentation;

namespace Obratia.Stanza.PlainTextImport;

public static class PlainTextParser
{
    /// <summary>
    /// Parses plain text to an <see cref="IEnumerable" /> of paragraphs.
    /// Each paragraph is a string with its lines separated by newlines.
    /// </summary>
    public static IEnumerable<string> ParsePlainTextToParagraphs(Stream plainTextStream, PlainTextImportConfig config)
    {
        if (config.UseCaptionSegmenter && LanguageSupport.IsSupported(config.Language))
        {
            return SegmentPlainText(plainTextStream, config);
        }

        return ParsePlainTextGreedily(plainTextStream, config);
    }

    private static IEnumerable<string> ParsePlainTextGreedily(Stream plainTextStream, PlainTextImportConfig config)
    {
        // Lines of the caption being built; each inner list holds one line's words and is reused
        // across captions by clearing, not reallocating.
        var paragraphLines = new List<List<string>>();
        var lineWords = new List<string>();

        // A null code page falls back to Encoding.Default; otherwise the value is taken as a
        // Windows code page number.
        Encoding encoding = config.Encoding is null ? Encoding.Default : Encoding.GetEncoding((int) config.Encoding);
        using (var lexer = new Lexer(config, new CharacterStream(plainTextStream, encoding)))
        {
            foreach (Token token in lexer.GetTokens())
            {
                var result = token switch
                {
                    Lexeme lexeme => OnLexeme(lexeme.Value),
                    ParagraphTerminator _ => FlushParagraph(),
                    _ => throw new ArgumentOutOfRangeException(nameof(token)),
                };

                // Whitespace-only results (most lexemes return null, and empty flushes return "")
                // are dropped so only real captions are yielded.
                if (string.IsNullOrWhiteSpace(result))
                    continue;

                yield return result;
            }

            // Whatever is still buffered when the tokens run out forms the final caption; an empty
            // or blank one is not emitted.
            if (FlushParagraph() is { } p and not { Length: 0 } && !string.IsNullOrWhiteSpace(p))
                yield return p;
        }

        string? OnLexeme(string tokenValue)
        {
            string? output = null;

            // Width left on the current line, counting one space between each pair of words. With
            // a limit of 32 and words of 5 and 6 characters: 32 - 11 - 2 = 19.
            int remainingWidth = config.CharactersPerLine - lineWords.Sum(s => s.Length) - lineWords.Count;
            // The comparison leaves room for the space that joins the new word, so a full line is
            // closed before adding it. A word longer than the whole line still starts a fresh line
            // of its own and is never split.
            if (remainingWidth < tokenValue.Length && lineWords.Count > 0)
            {
                paragraphLines.Add(lineWords);
                lineWords = new();

                // Reaching the line limit emits the caption at once; the triggering word then
                // becomes the first word of the next caption.
                if (paragraphLines.Count == config.LinesPerCaption)
                {
                    output = FlushParagraph();
                }
            }

            lineWords.Add(tokenValue);
            return output;
        }

        string FlushParagraph()
        {
            if (lineWords.Count > 0)
            {
                paragraphLines.Add(lineWords);
                lineWords = new();
            }

            // Squaring up keeps the line count but moves line breaks so line lengths are as even
            // as possible, and it may exceed CharactersPerLine.
            if (paragraphLines.Any() && config.SquareUpMultilineCaptions)
            {
                IEnumerable<string> words = paragraphLines.SelectMany(x => x);
                paragraphLines = SquareUpExt.SquareUp(words, paragraphLines.Count)
                    .Select(l => l.ToList())
                    .ToList();
            }

            string result = ParagraphToString(paragraphLines);

            // Cleared after joining because the next caption reuses the same list.
            paragraphLines.Clear();
            return result;
        }
    }

    public static string ParagraphToString(IEnumerable<IEnumerable<string>> paragraph) =>
        string.Join('\n', paragraph.Select(l => string.Join(' ', l)));

    /// <summary>
    /// Lexes the plain text into Atoms, feeds them into a <see cref="StreamingCaptionSegmenter"/>,
    /// and yields the resulting caption blocks one at a time as soon as the segmenter can emit them.
    ///
    /// The cost model is chosen from the caller's configured language
    /// (<see cref="LanguageSupport"/>). Paragraph terminators are carried into the stream as a
    /// force-break hint on the next atom rather than emitted standalone.
    /// </summary>
    private static IEnumerable<string> SegmentPlainText(Stream plainTextStream, PlainTextImportConfig config)
    {
        var constraints = new SegmentationConstraints
        {
            MaxLineLength = config.CharactersPerLine,
            MaxLineCount = config.LinesPerCaption,
        };
        // When FormatMultilineCaptionsAsBottomHeavy is false, the pyramid term of the cost
        // model is zeroed out.
        var weights = config.FormatMultilineCaptionsAsBottomHeavy
            ? CostWeights.Default
            : CostWeights.Default with { Pyramid = 0 };
        var costModel = LanguageSupport.CostModelFor(config.Language);

        var segmenter = new StreamingCaptionSegmenter(constraints, weights, costModel);

        Encoding encoding = config.Encoding is null ? Encoding.Default : Encoding.GetEncoding((int)config.Encoding);

        using (var lexer = new Lexer(config, new CharacterStream(plainTextStream, encoding)))
        {
            // Only force a block break on the word that *starts* a new paragraph, i.e. the
            // first real word after a paragraph terminator.
            bool pendingParagraphBreak = false;
            // For sentence-final punctuation, whether a pending break should actually hold is
            // decided against the next real word (`TerminatorHolds`).
            bool pendingParagraphBreakSentenceFinal = false;
            string? lastAddedWord = null;

            foreach (Token token in lexer.GetTokens())
            {
                switch (token)
                {
                    case Lexeme lexeme:
                        // Blank lexemes carry no text and must not consume a pending paragraph
                        // break.
                        if (string.IsNullOrWhiteSpace(lexeme.Value))
                            continue;

                        var trimmed = lexeme.Value.Trim();
                        segmenter.Add(new Atom(trimmed)
                        {
                            ForceBlockBreakBefore = pendingParagraphBreak
                                && (!pendingParagraphBreakSentenceFinal || TerminatorHolds(costModel, lastAddedWord, trimmed)),
                        });
                        // The break applies only to the first word after a terminator, so it is
                        // reset after every added word.
                        pendingParagraphBreak = false;
                        lastAddedWord = trimmed;

                        // Blocks are yielded as soon as the segmenter settles them, so output
                        // streams without reading the whole input first.
                        foreach (var block in segmenter.Take())
                            yield return block.Text;
                        break;

                    case ParagraphTerminator term:
                        pendingParagraphBreak = true;
                        pendingParagraphBreakSentenceFinal = term.FromEndCharacter;
                        break;
                }
            }

            // Flushes blocks the segmenter still held back when input ended.
            foreach (var block in segmenter.Drain())
                yield return block.Text;
        }
    }

    /// <summary>
    /// Whether a pending paragraph break preceding <paramref name="next"/> should hold,
    /// given that it is driven by sentence-final punctuation.
    /// It holds when there is no previous word, or when the previous word (ignoring closing
    /// quotes and brackets) does not end with a period; otherwise the cost model decides.
    /// </summary>
    private static bool TerminatorHolds(
        Obratia.Stanza.CaptionSegmentation.LexicalBreakCostModel costModel,
        string? previous,
        string? next)
    {
        if (previous is null)
            return true;

        // Closing quotes and brackets are ignored, so "end." and (end.) both count as ending with
        // a period.
        var prevStripped = previous.TrimEnd('\'', '’', '"', '”', '»', '」', ')', ']', '}');
        if (!prevStripped.EndsWith(".", StringComparison.Ordinal))
            return true;

        // A trailing period may mark an abbreviation rather than a sentence end, so the language
        // cost model decides from both words.
        return costModel.EndsSentence(previous, next);
    }
}
