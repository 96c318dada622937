/*
 * Turns a stream of timed caption lines into a sequence of content intervals with gaps filled,
 * where lengths are pushed toward a minimum and capped at a maximum. SegmentAsync runs first. It
 * folds repeated non-verbal cues, joins caption fragments into sentences and inserts blank filler
 * intervals over gaps, timed from an anchor timecode taken from the first line. ConformAsync then
 * takes those segments, merges any segment shorter than the minimum into a neighbour where one
 * exists, and splits any segment longer than the maximum into equal pieces. Both stages are lazy
 * async iterators, so nothing runs until the result is enumerated, and both observe the same
 * cancellation token.
 */
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Obratia.Soa.Media;

public static class IntervalMerger
{
    /// <summary>
    /// Tolerance for second values: a gap no larger than this gets no filler, and a duration within
    /// it of a limit counts as meeting that limit.
    /// </summary>
    private const double Epsilon = 1e-6;

    public static IAsyncEnumerable<ContentInterval> MergeIntervalsAsync(
        IAsyncEnumerable<CsvInterval> source,
        double maxOutputInterval,
        double minOutputInterval,
        double videoDuration = 0.0,
        CancellationToken token = default)
    {
        // A videoDuration of 0, the default, gives no tail filler, because the tail is only added
        // when the duration exceeds the last end by more than Epsilon. ConformAsync takes the
        // minimum before the maximum.
        var segments = SegmentAsync(source, maxOutputInterval, minOutputInterval, videoDuration, token);
        return ConformAsync(segments, minOutputInterval, maxOutputInterval, token);
    }

    // Joins caption lines into sentences and fills every gap, including the tail up to
    // videoDuration, with a blank interval.
    private static async IAsyncEnumerable<ContentInterval> SegmentAsync(
        IAsyncEnumerable<CsvInterval> source,
        double maxOutputInterval,
        double minOutputInterval,
        double videoDuration,
        [EnumeratorCancellation] CancellationToken token = default)
    {
        // current is the segment being built, and cursor is the end in seconds of everything
        // emitted or absorbed so far. cursor starts at 0, so a first line with a later Start gets
        // a leading filler. anchorTc stays null until the first line arrives.
        ContentInterval? current = null;
        var cursor = 0.0;
        string? anchorTc = null;

        await foreach (var item in source.WithCancellation(token))
        {
            if (anchorTc == null)
                anchorTc = ComputeAnchorTimeCode(item);

            // Close repeated non-verbal cues (both music, both silence, or identical bracketed
            // text) are absorbed when the gap is under minOutputInterval and the combined span is
            // at most maxOutputInterval. The item's own text is dropped and the gap gets no
            // filler. Example: '(music)' ending at 10.0 and '(music)' at 11.0–14.0 with min 2
            // become one '(music)' ending at 14.0.
            if (current != null
                && CanMergeNonVerbal(current.Text ?? string.Empty, item.Text ?? string.Empty)
                && item.Start - current.End < minOutputInterval
                && item.End - current.Start <= maxOutputInterval)
            {
                current = new ContentInterval
                {
                    Start = current.Start,
                    StartTimeCode = current.StartTimeCode,
                    End = item.End,
                    EndTimeCode = item.EndTimeCode,
                    Text = current.Text,
                    ProfanityDetected = current.ProfanityDetected || item.ProfanityDetected,
                    Thumbnails = current.Thumbnails,
                };
                cursor = item.End;
                continue;
            }

            // A gap since the cursor that is larger than Epsilon closes the current segment, so a
            // filler can sit between them. current is then null, so the sentence join below cannot
            // apply to this item.
            if (item.Start - cursor > Epsilon)
            {
                if (current != null)
                {
                    yield return current;
                    current = null;
                }
                yield return MakeFiller(cursor, item.Start, anchorTc);
                cursor = item.Start;
            }

            // Joins the item onto the current segment when the current text has not ended a
            // sentence, the item does not open one, and the joined span stays within
            // maxOutputInterval, with an exact match allowed.
            if (current != null
                && !IsEndOfSentence(current.Text)
                && !IsStartOfSentence(item.Text)
                && !(item.End - current.Start > maxOutputInterval))
            {
                current = new ContentInterval
                {
                    Start = current.Start,
                    StartTimeCode = current.StartTimeCode,
                    End = item.End,
                    EndTimeCode = item.EndTimeCode,
                    Text = CombineText(current.Text, item.Text),
                    ProfanityDetected = current.ProfanityDetected || item.ProfanityDetected,
                    Thumbnails = current.Thumbnails,
                };
                cursor = item.End;
            }
            else
            {
                // Otherwise the finished segment is emitted and the item starts a new one.
                if (current != null)
                    yield return current;
                current = new ContentInterval(item);
                cursor = item.End;
            }
        }

        if (current != null)
            yield return current;

        // The tail filler needs anchorTc, so an empty source yields nothing even when
        // videoDuration is positive. Example: a last end of 55.0 with videoDuration 60.0 gives a
        // blank 55.0–60.0.
        if (anchorTc != null && videoDuration - cursor > Epsilon)
            yield return MakeFiller(cursor, videoDuration, anchorTc);
    }

    private static async IAsyncEnumerable<ContentInterval> ConformAsync(
        IAsyncEnumerable<ContentInterval> segments,
        double minOutputInterval,
        double maxOutputInterval,
        [EnumeratorCancellation] CancellationToken token = default)
    {
        // pending is the newest segment and current the one before it. current is released only
        // once pending is known to be long enough to stand on its own.
        ContentInterval? pending  = null;
        ContentInterval? current  = null;

        await foreach (var seg in segments.WithCancellation(token))
        {
            if (pending == null)
            {
                pending = seg;
                continue;
            }

            // Example with min 2: [0,1], [1,4], [4,5]. [0,1] is short, so it folds forward into
            // [0,4]. The trailing [4,5] is short and folds back below, giving a single [0,5].
            if (Duration(pending) < minOutputInterval - Epsilon)
            {
                pending = MergeIntervals(pending, seg); // too short -> fold forward, no gap
                continue;
            }

            // Folding can grow a segment past the maximum, and SplitToMax on release brings each
            // output piece back under the cap.
            if (current != null)
            {
                foreach (var piece in SplitToMax(current, maxOutputInterval))
                    yield return piece;
            }
            current = pending;
            pending = seg;
        }

        // A lone short segment with nothing before it stays as it is, so the minimum is not
        // reached when the whole input is shorter than it.
        if (pending != null && Duration(pending) < minOutputInterval - Epsilon && current != null)
        {
            current = MergeIntervals(current, pending);
            pending = null;
        }

        if (current != null)
            foreach (var piece in SplitToMax(current, maxOutputInterval)) yield return piece;

        if (pending != null)
            foreach (var piece in SplitToMax(pending, maxOutputInterval)) yield return piece;
    }

    private static double Duration(ContentInterval iv) => iv.End - iv.Start;

    // Split a segment that is longer than the maximum into the fewest pieces, each at most `maxOutputInterval` long and
    // of equal size, so nothing is either missing or too long. Only the first piece carries the transcription text;
    // the rest are silence. The last piece absorbs floating-point drift so the boundaries still meet exactly.
    private static IEnumerable<ContentInterval> SplitToMax(ContentInterval iv, double maxOutputInterval)
    {
        var duration = Duration(iv);
        // An infinite maximum turns splitting off, and a segment up to Epsilon over the cap is
        // kept whole.
        if (double.IsInfinity(maxOutputInterval) || duration <= maxOutputInterval + Epsilon)
        {
            yield return iv;
            yield break;
        }

        // Example: a duration of 25 with a max of 10 gives 3 pieces of about 8.33 seconds each,
        // not 10, 10 and 5.
        var pieces = (int)Math.Ceiling(duration / maxOutputInterval);
        var step = duration / pieces;
        for (var k = 0; k < pieces; k++)
        {
            // Inner boundary timecodes come from the segment's start timecode plus the offset. The
            // outer ones reuse the segment's own timecodes.
            var start = iv.Start + k * step;
            var end = k == pieces - 1 ? iv.End : iv.Start + (k + 1) * step;
            yield return new ContentInterval
            {
                Start = start,
                End = end,
                StartTimeCode = k == 0 ? iv.StartTimeCode : TimeCodeAt(iv.StartTimeCode, start - iv.Start),
                EndTimeCode = k == pieces - 1 ? iv.EndTimeCode : TimeCodeAt(iv.StartTimeCode, end - iv.Start),
                Text = k == 0 ? iv.Text : string.Empty,
                ProfanityDetected = k == 0 && iv.ProfanityDetected,
                Thumbnails = k == 0 ? iv.Thumbnails : new List<Thumbnail>(),
            };
        }
    }

    // Merges two adjacent intervals into one, by taking the start of the first and the end of the second.
    private static ContentInterval MergeIntervals(ContentInterval a, ContentInterval b) => new ContentInterval
    {
        Start = a.Start,
        StartTimeCode = a.StartTimeCode,
        End = b.End,
        EndTimeCode = b.EndTimeCode,
        Text = CombineText(a.Text, b.Text),
        ProfanityDetected = a.ProfanityDetected || b.ProfanityDetected,
        Thumbnails = a.Thumbnails,
    };

    /// <summary>
    /// Adds one space only when neither side is empty and neither has whitespace at the join.
    /// 'Hello' + 'there' gives 'Hello there', and 'Hello ' + 'there' is joined as is. An empty side
    /// returns the other, with null treated as empty.
    /// </summary>
    private static string CombineText(string? a, string? b) =>
        string.IsNullOrEmpty(a) ? (b ?? string.Empty)
        : string.IsNullOrEmpty(b) ? a
        : char.IsWhiteSpace(a[a.Length - 1]) || char.IsWhiteSpace(b[0]) ? a + b
        : a + " " + b;

    // Blank interval covering a gap without speech, or the tail up to the video duration.
    private static ContentInterval MakeFiller(double start, double end, string anchorTc) => new ContentInterval
    {
        Start = start,
        End = end,
        Text = string.Empty,
        StartTimeCode = TimeCodeAt(anchorTc, start),
        EndTimeCode = TimeCodeAt(anchorTc, end),
    };

    // Timecode corresponding to the very start of the video (Start == 0). Filler
    // timecodes are produced by adding the interval's Start/End seconds to it, so this
    // one value has to make Start == 0 come out as the real start timecode.
    private static string ComputeAnchorTimeCode(CsvInterval first)
    {
        var tc = ParseTimeCode(first.StartTimeCode);
        tc.AddSeconds(-first.Start);
        // When Start is larger than the first line's timecode, the anchor is clamped to frame zero
        // rather than going negative.
        if (tc.TotalFrames < 0) tc.TotalFrames = 0;
        return tc.ToString();
    }

    private static string TimeCodeAt(string baseTimeCode, double offsetSeconds)
    {
        // The base string is parsed again on each call, so the offset is always measured from that
        // base.
        var tc = ParseTimeCode(baseTimeCode);
        tc.AddSeconds(offsetSeconds);
        if (tc.TotalFrames < 0) tc.TotalFrames = 0;
        return tc.ToString();
    }

    // A malformed timecode falls back to 00:00:00:00 rather than throwing.
    private static TimeCode ParseTimeCode(string? value)
    {
        // A null value gets the same zero default as a malformed one.
        try { return TimeCode.Parse(value ?? "00:00:00:00"); }
        catch { return TimeCode.Parse("00:00:00:00"); }
    }

    private static bool IsEndOfSentence(string? text)
    {
        if (String.IsNullOrWhiteSpace(text))
            return false;
        text = text.Trim();

        // '3:27:13.09]: "Hello there. Good to see you!"'
        // '3:27:17.19]: (Man cheering and applauding)'
        // '3:27:17.19]: (orchestral music reaching a crescendo)'
        if (text.EndsWith('"') || text.EndsWith('\''))
            text = text.Substring(0, text.Length - 1);
        // After one closing quote is removed, a line ending in terminal punctuation, a music note
        // or a closing bracket counts as complete. For example, '"Good to see you!"' ends in '!'
        // once the quote is gone.
        if (text.EndsWith('!') || text.EndsWith('.') || text.EndsWith('?') || text.EndsWith('♪') || text.EndsWith(']') || text.EndsWith(')'))
            return true;
        return false;
    }

    private static bool IsStartOfSentence(string? text)
    {
        if (String.IsNullOrWhiteSpace(text))
            return false;
        text = text.Trim();

        // '3:27:13.09]: "Hello there. Good to see you!"'     // Spoken lines start with quotes but include speaker label so can not check
        // '3:27:17.19]: (Man cheering and applauding)'
        // '3:27:17.19]: (orchestral music reaching a crescendo)'
        // '3:27:17.19]: (Soft low music)'
        if (text.StartsWith('[') || text.StartsWith('(') || text.StartsWith('♪'))
            return true;
        // A leading dash also counts as opening a sentence, so a line starting with a dash is
        // never joined onto the one before.
        if (text.StartsWith('-'))
            return true;
        return false;
    }

    private static bool IsMusicResult(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return false;
        text = text.Trim();

        // '3:27:13.09]: ♪(orchestral music reaching a crescendo)♪'
        if ((text.StartsWith('[') && text.EndsWith(']')) || (text.StartsWith('(') && text.EndsWith(')')))
        {
            // Only the outer bracket pair is stripped before the search for a music term. A
            // bracketed line without such a term still gets the ♪-wrapped check below on the
            // stripped text.
            text = text.Substring(1, text.Length - 2);

            if (MusicWords.IsMatch(text))
                return true;
        }
        // Also covers lines without brackets that are wrapped in ♪ at both ends, such as '♪ la la
        // ♪'.
        return text.StartsWith('♪') && text.EndsWith('♪');
    }

    private static bool IsSilenceResult(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return false;
        text = text.Trim();

        // '3:27:14.27]: (silence)'
        return ((text.StartsWith('[') && text.EndsWith(']')) || (text.StartsWith('(') && text.EndsWith(')')))
            && SilenceWords.IsMatch(text);
    }

    /// <summary>
    /// Needs an opening bracket, parenthesis or asterisk, one listed word, then an optional second
    /// word after an optional space or underscore, and a closing mark. '(silence)' and '[no audio]'
    /// both match, ignoring case.
    /// </summary>
    private static Regex SilenceWords = new Regex(@"[([*][ ]*(silence|silent|silenzio|blank|no|audio)[ _]?(audio|out)?[ ]*[)\]*]", RegexOptions.IgnoreCase);
    /// <summary>
    /// Matched anywhere in the text, so a description that merely contains a listed term counts as
    /// music.
    /// </summary>
    private static Regex MusicWords = new Regex("(♪|music|música|musique|musik|muziek|muzyka|音楽|BGM|音乐|音樂|مُوسِيقَى|hudba|μουσική|음악|musiikki|ดนตรี|संगीत)", RegexOptions.IgnoreCase);

    private static bool IsNonVerbal(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return false;
        text = text.Trim();
        return (text.StartsWith('[') && text.EndsWith(']')) || (text.StartsWith('(') && text.EndsWith(')'));
    }
    private static bool CanMergeNonVerbal(string? a, string? b)
    {
        if (IsMusicResult(a) && IsMusicResult(b))
            return true;
        if (IsSilenceResult(a) && IsSilenceResult(b))
            return true;
        // IsNonVerbal returning true makes sure both texts are non-null before Trim runs. The
        // comparison ignores case and surrounding whitespace.
        return IsNonVerbal(a) && IsNonVerbal(b) && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
    }
}
