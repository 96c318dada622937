/*
 * Splits a paragraph's words into a set number of lines whose character lengths are as even as
 * possible. ValidParagraphLayouts lists every way to give each line at least one word. BestLayout
 * scores each layout by the squared deviation of its line lengths from the average and keeps the
 * lowest. SquareUp then slices the words, in order, by the winning counts.
 */
namespace Obratia.Stanza.PlainTextImport;

public static class SquareUpExt
{
    public static IEnumerable<IEnumerable<string>> SquareUp(
        IEnumerable<string> words,
        int lines)
    {
        var wordsList = words.ToList();

        // Each step takes the next lineWords words after those already used, so word order is kept
        // and only the line boundaries move.
        return BestLayout(wordsList.Select(w => w.Length).ToArray(), lines)
            .Aggregate(
                (wordsSkipped: 0, result: new List<List<string>>()),
                (acc, lineWords) =>
                {
                    var line = wordsList.Skip(acc.wordsSkipped).Take(lineWords).ToList();

                    acc.result.Add(line);
                    return (
                        acc.wordsSkipped + lineWords,
                        acc.result
                    );
                },
                acc => acc.result
            );
    }

    public static int[] BestLayout(int[] wordLengths, int lines)
    {
        // Average line length when words within a line are joined by single spaces, which gives
        // words - lines spaces in all. For lengths [3,1,4,2] over 2 lines it is (10 + 4 - 2) / 2 =
        // 6. Layout [2,2] gives lines of 5 and 7, cost 2, which beats [1,3] at 18 and [3,1] at 32.
        float avgLineLength =
            (float)(wordLengths.Sum() + wordLengths.Length - lines) / lines;

        float minDiffSquared = Single.MaxValue;
        int[]? layoutBestMatchingAverage = null;

        foreach (var layout in ValidParagraphLayouts(wordLengths.Length, lines))
        {
            float totalDiffSquared = 0;
            int wordsLeft = 0;
            for (int i = 0; i < lines; i++)
            {
                int totalLength = 0;
                for (int j = wordsLeft; j < wordsLeft + layout[i]; j++)
                {
                    totalLength += wordLengths[j];
                }
                // A line of n words has n - 1 separating spaces.
                totalLength += layout[i] - 1;

                float diff = totalLength - avgLineLength;
                float diffSquared = diff * diff;
                totalDiffSquared += diffSquared;
                wordsLeft += layout[i];
            }

            // Strict comparison keeps the earliest layout on ties, which is the one with fewer
            // words on earlier lines.
            if (totalDiffSquared < minDiffSquared)
            {
                minDiffSquared = totalDiffSquared;
                layoutBestMatchingAverage = layout;
            }
        }

        return layoutBestMatchingAverage!;
    }

    public static IEnumerable<int[]> ValidParagraphLayouts(int words, int lines)
    {
        if (words < 1) yield break;

        // Iterative backtracking: each line but the last gets at least one word and the last takes
        // the rest. Layouts come in ascending order of the first line's count, then the second's,
        // and so on.
        if (lines > 1)
        {
            var layout = new int[lines];
            var wordsLeft = words;
            var idx = 0;
            for (; ; )
            {
                if (idx == lines - 1) // layout end, current line is at the end
                {
                    // the last line takes all remaining words
                    if (wordsLeft > 0)
                    {
                        layout[idx] = wordsLeft;

                        // A copy is yielded because layout keeps changing after the yield.
                        var copy = new int[lines];
                        layout.CopyTo(copy, 0);
                        yield return copy;
                        layout[idx] = 0;
                    }

                    idx--;
                }
                else // current line still has free slots
                {
                    if (wordsLeft > 1)
                    {
                        layout[idx]++;
                        wordsLeft--;
                        idx++; // add word and go to next line
                    }
                    else
                    {
                        // The first line cannot take another word without leaving a later line
                        // empty, so every layout has been produced.
                        if (idx == 0)
                        {
                            yield break; // all layouts enumerated
                        }
                        else
                        {
                            // no words left -> remove all words on this line and go one line back
                            wordsLeft += layout[idx];
                            layout[idx] = 0;
                            // Stepping back lets the previous line take one more word on the next
                            // pass.
                            idx--;
                        }
                    }
                }
            }
        }
        else
        {
            yield return new[] { words };
        }
    }


    // Unoptimized reference implementation:
    public static IEnumerable<int[]> ValidParagraphLayouts_ReferenceImplementation(int words, int lines)
    {
        if (words < 1) yield break;

        if (lines > 1)
        {
            var wordsInCurrentLine = 1;
            while (wordsInCurrentLine < words)
            {
                // Puts the first line's count, from 1 to words - 1, in front of every layout of
                // the remaining words over lines - 1.
                foreach (var tail in ValidParagraphLayouts_ReferenceImplementation(words - wordsInCurrentLine, lines - 1))
                {
                    var layout = new int[lines];
                    layout[0] = wordsInCurrentLine;
                    tail.CopyTo(layout, 1);
                    yield return layout;
                }

                wordsInCurrentLine++;
            }
        }
        else
        {
            yield return new[] { words };
        }
    }
}
