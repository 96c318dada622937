using System.Buffers;
using System.Text.Json;
using Obratia.Soa.Media;
namespace AIRender;

/// <summary>
/// Assigns SttResults to diarization speakers.
///
/// Whisper's high-level VAD emits segments that routinely span two (or more)
/// turns. So instead of assigning whole segments to one timeline overlap, we
/// look at WHERE the segment's voice actually is: sample the segment at fine
/// granularity against the diarization cover, and if the sampled speakers form
/// multiple runs, chop the segment at the run boundaries using WordTimings
/// (snapping to a whitespace-prefixed word start near each boundary).
///
/// Silence samples take the previous sample's speaker, and leading silence takes the
/// first voiced sample's speaker, so Whisper's lead-in silence belongs to the coming voice.
/// Non-verbal segments and segments without diarization cover are passed through unlabeled.
/// </summary>
public sealed class SpeakerAssigner
{
    private const double DominantShare = 0.85;
    /// <summary>Default minimum run length: runs shorter than this are absorbed into the longer neighbor.</summary>
    public const double DefaultMinRunSeconds = 0.8;
    private const double SnapWindowSeconds = 0.3;
    private const double SampleSeconds = 0.01;
    private const double SentenceBonusSeconds = 0.5;
    private const double ClauseBonusSeconds = 0.2;
    private const double ContinuationMaxGapSeconds = 1.0;
    private const double EdgeTurnMinRunFraction = 0.5;

    /// <summary>Default minimum share of the cue window's voice time the previous speaker must
    /// hold for the continuation guard to relabel a continuing cue as that speaker. 0 disables
    /// the share check; values are clamped to [0, 1].</summary>
    public const double DefaultContinuationMinShare = 0.4;

    /// <summary>Default minimum share of a cue's voice time a new speaker must hold for the
    /// start-of-cue dash heuristic (cue text beginning with "-", "–" or "—") to demote the
    /// previous speaker and anchor the new voice. 0 disables the heuristic; values are clamped
    /// to [0, 1].</summary>
    public const double DefaultDashNewVoiceShare = 0.5;

    /// <summary>Default for dense renumbering in <see cref="BuildRelabelMap(IReadOnlyDictionary{int, int}, out Dictionary{int, int})"/>:
    /// when on, the labels surviving a merge are renumbered speaker1..N.</summary>
    public const bool DefaultDenseRenumber = false;

    private readonly DiarizationTimeline _timeline;
    private readonly Func<double, TimeCode> _timeCode;
    private readonly double _minRunSeconds;
    private readonly double _continuationMinShare;
    private readonly double _dashNewVoiceShare;
    private readonly bool _denseRenumber;
    private readonly TextWriter? _trace;

    /// <summary>True only when the output speaker is certain: single-speaker segments, or a clear
    /// dominant speaker (<see cref="DominantShare"/>) with no override evidence.</summary>
    public bool LastWasConfident => LastPath is "single" or "dominant";

    // Previous labeled cue state for the continuation guard.
    private int _lastSpeakerId = -1;
    private double _lastEnd = double.NegativeInfinity;
    private string _lastText = "";
    private readonly Dictionary<int, int> _display = new();

    public DiarizationMetrics Metrics { get; } = new();
    /// <summary>Which decision path labeled the cue handled by the last Assign/Observe call.</summary>
    public string LastPath { get; private set; } = "";

    public SpeakerAssigner(DiarizationTimeline timeline, Func<double, TimeCode> timeCode, double? minRunSeconds = null,
        double? continuationMinShare = null, double? dashNewVoiceShare = null, string? assignDumpPath = null,
        bool? denseRenumber = null)
    {
        _timeline = timeline;
        _timeCode = timeCode;
        _minRunSeconds = Math.Max(0, minRunSeconds ?? DefaultMinRunSeconds);
        _continuationMinShare = Math.Clamp(continuationMinShare ?? DefaultContinuationMinShare, 0, 1);
        _dashNewVoiceShare = Math.Clamp(dashNewVoiceShare ?? DefaultDashNewVoiceShare, 0, 1);
        _denseRenumber = denseRenumber ?? DefaultDenseRenumber;
        if (!string.IsNullOrWhiteSpace(assignDumpPath))
        {
            try
            {
                // The dump file is overwritten on every run; AutoFlush keeps each cue's line on
                // disk even when CloseTrace is never called.
                _trace = new StreamWriter(assignDumpPath, append: false) { AutoFlush = true };
            }
            catch (Exception ex)
            {
                // Failing to open the dump only disables tracing and never stops assignment.
                Serilog.Log.Warning(ex, "assign dump disabled: {message}", ex.Message);
            }
        }
    }

    /// <summary>Flushes and closes the decision dump if one is open. Safe to call twice.</summary>
    public void CloseTrace()
    {
        _trace?.Flush();
        _trace?.Dispose();
    }

    // Per-cue decision inputs for the decision dump. Cleared at the start of every Assign().
    private List<DiarizationTimeline.Span>? _traceSpans;
    private Dictionary<int, double>? _traceTotals;
    private List<Run>? _traceRaw;
    private List<Run>? _traceRuns;
    private bool _traceDash, _traceDashNewVoice;
    private int _traceAnchored, _tracePrevSpeaker;

    /// <summary>If the segment looks multi-speaker, split it at speaker changes using word timings.
    /// Always returns at least the input segment (possibly re-speakered and snapped to word bounds).</summary>
    public List<SttResult> Assign(SttResult r, IReadOnlyList<WhisperWord> words, bool nonVerbal)
    {
        var single = new List<SttResult> { r };
        if (nonVerbal) { Metrics.NonVerbal++; return single; }
        Metrics.Considered++;
        // Trace inputs are reset here so the dump line for this cue never shows values left over
        // from an earlier cue.
        _traceSpans = null;
        _traceTotals = null;
        _traceRaw = null;
        _traceRuns = null;
        _traceDash = _traceDashNewVoice = false;
        _traceAnchored = 0;
        _tracePrevSpeaker = _lastSpeakerId;

        // Zero- or negative-length cues are still passed to Observe, so they update the
        // previous-cue state with speaker -1.
        if (r.End - r.Start <= 0) { Metrics.Unlabeled++; return Observe(single, -1, "zerolen"); }

        var spans = _timeline.Query(r.Start, r.End);
        _traceSpans = spans;

        if (spans.Count == 0) { Metrics.Unlabeled++; return Observe(single, -1, "nocover"); }

        var totals = new Dictionary<int, double>();
        foreach (var s in spans)
            totals[s.Speaker] = totals.GetValueOrDefault(s.Speaker) + (s.End - s.Start);
        double sum = totals.Values.Sum();
        var dom = totals.OrderByDescending(kv => kv.Value).First();
        _traceTotals = totals;

        if (totals.Count == 1)
        {
            r.Speaker = Label(dom.Key);
            Metrics.Labeled++;
            return Observe(single, dom.Key, "single");
        }

        // Only the first non-space character counts: "- yes" and "—yes" are dash cues, while a
        // dash in the middle of the text is not.
        bool dash = (r.Text ?? "").TrimStart() is ['-' or '–' or '—', ..];
        // Requires a known previous speaker and a different speaker holding at least the
        // configured share, e.g. 0.5 * 4 s = 2 s of a 4 s window.
        bool dashNewVoice = _dashNewVoiceShare > 0 && dash && _lastSpeakerId >= 0
            && totals.Any(kv => kv.Key != _lastSpeakerId && kv.Value >= _dashNewVoiceShare * sum);
        _traceDash = dash;
        _traceDashNewVoice = dashNewVoice;

        var runs = RawRuns(r.Start, r.End, spans, totals, demote: dashNewVoice ? _lastSpeakerId : -1);
        if (dashNewVoice)
        {
            for (int i = 0; i < runs.Count; i++)
            {
                // New-voice runs as short as half the minimum run (0.4 s with the 0.8 s default)
                // survive absorption after a dash.
                if (runs[i].Speaker != _lastSpeakerId && (runs[i].End - runs[i].Start) >= 0.5 * _minRunSeconds)
                    runs[i] = runs[i] with { Anchored = true };
            }
        }
        if (runs.Count == 0)
        {
            int corrected = ContinuationCorrect(r, dom.Key, totals);
            r.Speaker = Label(corrected);
            Metrics.Labeled++;
            return Observe(single, corrected, "noruns");
        }

        int anchored = runs.Count(x => x.Anchored);
        anchored += words is { Count: >= 2 }
            ? AnchorEdgeTurns(runs, words, dom.Key, _minRunSeconds)
            : 0;
        Metrics.EdgeTurns += anchored;
        _traceAnchored = anchored;

        _traceRaw = new List<Run>(runs);
        // The dominant shortcut applies only when no run was anchored, because an anchored edge
        // turn has to survive into the split even beside a speaker holding 85 % or more.
        if (anchored == 0 && dom.Value / sum >= DominantShare)
        {
            int corrected = ContinuationCorrect(r, dom.Key, totals);
            r.Speaker = Label(corrected);
            Metrics.Labeled++;
            return Observe(single, corrected, "dominant");
        }

        var absorbed = AbsorbRuns(runs, _timeline.SpeakerWeight, _minRunSeconds);
        _traceRuns = new List<Run>(absorbed);
        // A single surviving run gives its speaker; zero runs fall back to the speaker with the
        // largest total.
        if (absorbed.Count < 2) { int corrected = ContinuationCorrect(r, absorbed.Count == 1 ? absorbed[0].Speaker : dom.Key, totals);
            r.Speaker = Label(corrected); Metrics.Labeled++; return Observe(single, corrected, "absorbed"); }

        Metrics.Straddled++;
        if (words is not { Count: >= 2 }) { Metrics.StraddleNoWords++; int corrected = ContinuationCorrect(r, dom.Key, totals);
            r.Speaker = Label(corrected); Metrics.Labeled++; return Observe(single, corrected, "nowords"); }

        // The boundary is noted against the first piece's speaker, since that piece is what
        // directly follows the previous cue.
        NoteBoundary(r, absorbed[0].Speaker);
        var pieces = SplitAtRuns(r, words, absorbed);
        Metrics.Labeled += pieces.Count;
        if (pieces.Count > 1) Metrics.Split++;
        // The last run's speaker becomes the previous speaker for the next cue even when the split
        // fell back to one piece.
        return Observe(pieces, absorbed[^1].Speaker, pieces.Count > 1 ? "split" : "splitfailed");
    }

    private List<SttResult> Observe(List<SttResult> pieces, int lastSpeakerId, string path = "")
    {
        foreach (var p in pieces)
            Metrics.ObserveEmitted(p.Speaker, p.Text, p.End - p.Start);
        LastPath = path;
        Trace(pieces, path);
        // An empty list leaves the previous-cue state unchanged.
        if (pieces.Count > 0)
        {
            _lastSpeakerId = lastSpeakerId;
            _lastEnd = pieces[^1].End;
            _lastText = pieces[^1].Text ?? "";
        }
        return pieces;
    }

    /// <summary>Continuation guard: a cue that directly follows the previous labeled cue (within
    /// <see cref="ContinuationMaxGapSeconds"/>) and reads as a syntactic continuation of it keeps
    /// the previous speaker, provided that speaker has voice time in the cue window and holds at
    /// least the configured share of it. Otherwise the decided speaker stands.</summary>
    private int ContinuationCorrect(SttResult r, int decided, Dictionary<int, double> totals)
    {
        NoteBoundary(r, decided);
        if (_lastSpeakerId < 0 || decided == _lastSpeakerId) return decided;

        double gap = r.Start - _lastEnd;
        // The gap is checked both ways, so a cue that overlaps the previous one by up to 1 s can
        // also count as a continuation.
        if (gap > ContinuationMaxGapSeconds || gap < -ContinuationMaxGapSeconds) return decided;

        if (!IsSyntacticContinuation(_lastText, r.Text ?? "")) return decided;
        // A previous speaker with no voice in this window is never imposed, however well the text
        // continues.
        if (!totals.TryGetValue(_lastSpeakerId, out double prevHeld) || prevHeld <= 0) return decided; // prev has no footprint at all

        // Share of the cue window's total voice time held by the previous speaker.
        double totalWindow = totals.Values.Sum();
        double prevShare = totalWindow > 0 ? prevHeld / totalWindow : 0.0;
        Metrics.NoteContinuationCandidate(prevShare);
        // With the share set to 0 the check is skipped, and any positive footprint is enough to
        // override.
        if (_continuationMinShare > 0 && prevShare < _continuationMinShare)
        {
            Metrics.ContinuationsDeclined++;
            return decided;
        }

        Serilog.Log.Debug("continuation guard: [{start:F2}-{end:F2}] prev speaker holds {held:F2}s of {sum:F2}s ({share:P1}), overriding {decided} with {last}: {text}",
            r.Start, r.End, prevHeld, totalWindow, prevShare, decided, _lastSpeakerId, (r.Text ?? "").Trim());
        Metrics.ContinuationsKept++;
        return _lastSpeakerId;
    }

    private void NoteBoundary(SttResult r, int decided)
    {
        if (_lastSpeakerId < 0 || decided < 0) return;
        string text = r.Text ?? "";
        double gap = r.Start - _lastEnd;
        // Each boundary gets exactly one class, tested in order dash, continuation, sentence end,
        // other.
        string klass = text.TrimStart() is ['-' or '–' or '—', ..] ? "dash"
            : (Math.Abs(gap) <= 1.0 && IsSyntacticContinuation(_lastText, text)) ? "cont"
            : EndsSentence(_lastText.TrimEnd()) ? "sent" : "other";
        Metrics.NoteBoundary(klass, decided != _lastSpeakerId);
    }

    /// <summary>True when <paramref name="text"/> reads as a sentence fragment continuing
    /// <paramref name="previousText"/>: previous text does NOT end a sentence (., ?, !) and NEITHER ends
    /// with a dash, text does not start with a leading dash, and first significant letter is lowercase.
    /// </summary>
    internal static bool IsSyntacticContinuation(string? previousText, string text)
    {
        var prev = (previousText ?? "").TrimEnd();
        if (prev.Length == 0 || EndsSentence(prev)) return false;
        // A trailing "--" or dash marks an interrupted line, so the next cue is not treated as a
        // continuation.
        if (prev.EndsWith("--", StringComparison.Ordinal) || prev[^1] is '–' or '—') return false;

        var leadTrim = (text ?? "").TrimStart();
        if (leadTrim.Length == 0 || leadTrim[0] is '-' or '–' or '—') return false;
        var lead = leadTrim;
        // Digits and punctuation are skipped; the first letter decides, and text with no letters
        // is not a continuation.
        foreach (var ch in lead)
            if (char.IsLetter(ch)) return char.IsLower(ch);
        return false;
    }

    /// <summary>Anchors a non-majority run at either segment edge whose duration lies between half
    /// the minimum run length and the minimum run length, and whose inner boundary sits near a
    /// sentence gap in the word timings. Anchored runs are exempt from the min-run rule
    /// (see <c>Run.Anchored</c>). Returns how many were anchored.</summary>
    private static int AnchorEdgeTurns(List<Run> runs, IReadOnlyList<WhisperWord> words,
        int majoritySpeaker, double minRunSeconds)
    {
        if (runs.Count < 2) return 0;
        double minHop = minRunSeconds * EdgeTurnMinRunFraction;
        int anchored = 0;
        // Only the first and last runs are examined; when there is a single run the guard above
        // returns first.
        foreach (int i in stackalloc[] { 0, runs.Count - 1 })
        {
            var run = runs[i];
            if (run.Anchored || run.Speaker == majoritySpeaker) continue;
            double dur = run.End - run.Start;
            // Only runs from half the minimum up to, but not including, the minimum are
            // candidates, e.g. 0.4 s to just under 0.8 s with the defaults.
            if (dur >= minRunSeconds || dur < minHop) continue;
            // The inner edge of a leading run is its end, and of a trailing run its start.
            if (!SentenceGapNear(words, i == 0 ? run.End : run.Start)) continue;
            runs[i] = run with { Anchored = true };
            anchored++;
        }
        return anchored;
    }

    private static bool SentenceGapNear(IReadOnlyList<WhisperWord> words, double t)
    {
        for (int i = 1; i < words.Count; i++)
        {
            // Only gaps before a whitespace-led word after a sentence-ending token count as
            // sentence gaps.
            if (words[i].Text.StartsWith(' ') && EndsSentence(words[i - 1].Text))
            {
                double a = words[i - 1].End, b = words[i].Start;
                if (b < a) (a, b) = (b, a);
                // Distance is zero inside the word gap and grows outward from its nearer edge.
                double dist = t < a ? a - t : t > b ? t - b : 0;
                if (dist <= SnapWindowSeconds) { return true; }
            }
        }
        return false;
    }

    /// <summary>Per-sample speaker over the segment, then run-length encoded. Where spans overlap,
    /// the speaker with the larger total wins a sample. Uncovered samples take the previous
    /// sample's speaker, and leading ones the first covered sample's speaker.</summary>
    private static List<Run> RawRuns(
        double start, double end, List<DiarizationTimeline.Span> spans, Dictionary<int, double> totals,
        int demote = -1)
    {
        // Sample count rounds the duration to 10 ms steps and is at least 1; e.g. a 2.345 s
        // segment gives 235 samples, and a 3 ms segment still gets one sample.
        int n = Math.Max(1, (int)Math.Round((end - start) / SampleSeconds));
        var labels = new int[ n];
        for (int i = 0; i < n; i++)
        {
            double t = start + (i + 0.5) * SampleSeconds;
            int best = -1; double bestTotal = -1;
            foreach (var s in spans)
            {
                if (t < s.Start || t >= s.End) continue;
                // Cue-start demote: the demoted speaker loses every overlapping sample
                // but still holds samples no other speaker covers.
                double adj = s.Speaker == demote ? -0.5 : totals[s.Speaker];
                if (adj > bestTotal) { bestTotal = adj; best = s.Speaker; }
            }

            labels[i] = best;
        }

        int carry = -1;
        for (int i = 0; i < n; i++)
        {
            // Uncovered samples inherit the last covered speaker; leading gaps stay -1 here and
            // are filled from the first covered sample below.
            if (labels[i] == -1) labels[i] = carry; else carry = labels[i];
        }

        int first = Array.FindIndex(labels, x => x != -1);
        // No sample fell inside any span, so there is nothing to encode; the caller then treats
        // the cue as one speaker.
        if (first < 0) return new List<Run>();
        for (int i = 0; i < first; i++) labels[i] = labels[first];

        var runs = new List<Run>();
        int runStart = 0;
        for (int i = 1; i <= n; i++)
        {
            if (i == n || labels[i] != labels[runStart])
            {
                // Run bounds are computed from sample indices, so the last run ends at start + n *
                // 0.01, which can differ from the segment end by up to half a sample.
                runs.Add(new Run(start + runStart * SampleSeconds, start + i * SampleSeconds, labels[runStart]));
                runStart = i;
            }
        }
        return runs;
    }

    /// <summary>Repeatedly merges away runs shorter than minRunSeconds into the longer neighbor,
    /// then collapses adjacent runs that ended up the same speaker.</summary>
    private static List<Run> AbsorbRuns(
        List<Run> runs, Func<int, double> evidence, double minRunSeconds)
    {
        // Each pass removes one run, so the loop runs at most Count - 1 times and always leaves at
        // least one run.
        while (runs.Count > 1)
        {
            int shortest = -1; double shortestDur = double.MaxValue; bool shortestCorroborated = false;
            for (int i = 0; i < runs.Count; i++)
            {
                // Overlap-corroborated runs are held (the timeline's view of the segment).
                double dur = runs[i].End - runs[i].Start;
                bool corroborated = evidence(runs[i].Speaker) > 0;
                // A corroborated anchored run is kept even when short; an uncorroborated run loses
                // its anchor and is absorbed like any other short run.
                if (corroborated ? (dur >= minRunSeconds || runs[i].Anchored) : (dur >= minRunSeconds)) continue;
                // Corroborated short runs are absorbed before uncorroborated ones; within the same
                // class the shortest goes first.
                if (shortest < 0 || (corroborated && !shortestCorroborated) || (corroborated == shortestCorroborated && dur < shortestDur))
                {
                    shortest = i; shortestDur = dur; shortestCorroborated = corroborated;
                }
            }
            if (shortest < 0) break;

            // Edge runs can only merge inward; an interior run joins the longer neighbor, with
            // ties going to the left.
            int neighbor = shortest == 0 ? 1 : shortest == runs.Count - 1 ? runs.Count - 2
                : (runs[shortest - 1].End - runs[shortest - 1].Start) >= (runs[shortest + 1].End - runs[shortest + 1].Start)
                    ? shortest - 1 : shortest + 1;
            runs[neighbor] = neighbor < shortest
                ? runs[neighbor] with { End = runs[shortest].End }
                : runs[neighbor] with { Start = runs[shortest].Start };
            runs.RemoveAt(shortest);
        }
        // Absorbing can leave two neighbors with the same speaker, e.g. A|B|A with B absorbed
        // gives A|A, which collapses into a single A run here.
        for (int i = runs.Count - 1; i > 0; i--)
        {
            if (runs[i].Speaker == runs[i - 1].Speaker)
            {
                runs[i - 1] = runs[i - 1] with { End = runs[i].End };
                runs.RemoveAt(i);
            }
        }
        return runs;
    }

    private List<SttResult> SplitAtRuns(SttResult r, IReadOnlyList<WhisperWord> words, List<Run> runs)
    {
        // Candidate split points: index of the first word of each whitespace-led token after the first word.
        var candidates = new List<int>();
        for (int i = 1; i < words.Count; i++) if (words[i].Text.StartsWith(' ')) candidates.Add(i);
        // When no token starts with whitespace, every word boundary becomes a candidate so a split
        // is still possible.
        if (candidates.Count == 0)
            for (int i = 1; i < words.Count; i++) candidates.Add(i);

        // Snap each speaker change to the nearest word gap, favoring gaps after a sentence end,
        // then gaps after a clause end.
        var splits = new List<int>();
        var pieceSpeakers = new List<int> { runs[0].Speaker };
        for (int ri = 1; ri < runs.Count; ri++)
        {
            double changePoint = runs[ri].Start;
            int best = -1; double bestDist = double.MaxValue; double bestAdj = double.MaxValue;
            foreach (int c in candidates)
            {
                double a = words[c - 1].End, b = words[c].Start;
                if (b < a) (a, b) = (b, a);
                double dist = changePoint < a ? a - changePoint : changePoint > b ? changePoint - b : 0;
                // A sentence end subtracts 0.5 s and a clause end 0.2 s, so a sentence gap 0.4 s
                // away (adj -0.1) beats a plain gap right at the change (adj 0).
                double bonus = EndsSentence(words[c - 1].Text) ? SentenceBonusSeconds : EndsClause(words[c - 1].Text) ? ClauseBonusSeconds : 0;
                double adj = dist - bonus;
                if (adj < bestAdj) { bestAdj = adj; bestDist = dist; best = c; }
            }
            if (best < 0) continue;
            Metrics.SnapDistances.Add(bestDist);
            if (bestDist > SnapWindowSeconds) Metrics.AmbiguousSnaps++;
            // Split indices must increase strictly; a change that snaps to the same or an earlier
            // word is dropped, and its speaker's run is merged into the previous piece.
            if (splits.Count > 0 && best <= splits[^1]) continue;
            splits.Add(best);
            pieceSpeakers.Add(runs[ri].Speaker);
        }

        if (splits.Count == 0)
        {
            r.Speaker = Label(runs[0].Speaker);
            return new List<SttResult> { r };
        }

        var pieces = new List<SttResult>();
        int from = 0;
        for (int p = 0; p <= splits.Count; p++)
        {
            int to = p < splits.Count ? splits[p] : words.Count;
            string text = string.Concat(words.Skip(from).Take(to - from).Select(w => w.Text));
            // Only the first piece gets back the leading whitespace of the original text; later
            // pieces start with their own word text.
            if (p == 0) text = PreserveLeadingWhitespace(r.Text, text);

            // The outer pieces keep the segment's own start and end; inner bounds come from word
            // timings.
            double start = p == 0 ? r.Start : words[from].Start;
            double end = p == splits.Count ? r.End : words[to - 1].End;
            // Word timings can run backwards, so end is clamped to start to avoid negative
            // durations.
            if (end <= start) end = start;

            // Whitespace-only pieces are dropped, so the result can hold fewer pieces than there
            // are speaker changes.
            if (!string.IsNullOrWhiteSpace(text))
            {
                pieces.Add(new SttResult
                {
                    Text = text,
                    Start = start,
                    End = end,
                    Confidence = r.Confidence,
                    ProfanityDetected = r.ProfanityDetected,
                    Energy = r.Energy,
                    VADScore = r.VADScore,
                    DtwStart = start,
                    DtwEnd = end,
                    TokenCount = to - from,
                    StartTimeCode = _timeCode(start),
                    EndTimeCode = _timeCode(end),
                    Speaker = Label(pieceSpeakers[p]),
                });
            }
            from = to;
        }
        // If every piece was whitespace, the untouched segment is returned under the first run's
        // speaker.
        if (pieces.Count == 0)
        {
            r.Speaker = Label(runs[0].Speaker);
            return new List<SttResult> { r };
        }
        Serilog.Log.Debug("split segment [{start:F2}-{end:F2}] into {n} by speaker change: {pieces}",
            r.Start, r.End, pieces.Count,
            string.Join(" | ", pieces.Select(p => $"{p.Speaker} [{p.Start:F2}-{p.End:F2}] {p.Text.Trim()}")));
        return pieces;
    }

    private static string PreserveLeadingWhitespace(string? original, string rebuilt)
    {
        if (string.IsNullOrEmpty(original) || !char.IsWhiteSpace(original[0])) return rebuilt; // nothing dropped
        if (rebuilt.Length > 0 && char.IsWhiteSpace(rebuilt[0])) return rebuilt; // already intact
        int i = 0;
        while (i < original.Length && char.IsWhiteSpace(original[i])) i++;
        return original[..i] + rebuilt;
    }

    private static bool EndsSentence(string tokenText)
    {
        var t = tokenText.TrimEnd();
        return t.EndsWith('.') || t.EndsWith('?') || t.EndsWith('!');
    }

    private static bool EndsClause(string tokenText)
    {
        var t = tokenText.TrimEnd();
        return t.EndsWith(',') || t.EndsWith(';') || t.EndsWith(':') || t.EndsWith('-');
    }

    /// <summary>A stretch of the segment sampled as one speaker.</summary>
    /// <param name="Anchored">Exempt this run from the min-run rule. Set on edge turns that sit
    /// at a sentence gap and on new-voice runs of a start-of-cue dash.</param>
    private readonly record struct Run(double Start, double End, int Speaker, bool Anchored = false);

    public int LabelCount => _display.Count;

    /// <summary>
    /// Display numbers are minted in first-seen order, starting at 1, and are never reused or
    /// removed.
    /// </summary>
    private string Label(int globalId)
    {
        if (!_display.TryGetValue(globalId, out int n))
        {
            n = _display.Count + 1;
            _display[globalId] = n;
            Serilog.Log.Debug("speaker label: bank id {bank} -> speaker{display}", globalId, n);
        }
        return $"speaker{n}";
    }

    /// <summary>Label renames implied by folding bank ids into others. Self-folds and unknown ids
    /// are ignored; chained folds resolve transitively.</summary>
    public Dictionary<string, string> BuildRelabelMap(IReadOnlyDictionary<int, int> fold) => BuildRelabelMap(fold, out _);

    /// <summary>Label renames implied by folding bank ids into others, plus each bank id's final
    /// display number. With dense renumbering on, the surviving labels are renumbered
    /// speaker1..N in order of the lowest display number each groups; otherwise every survivor
    /// keeps the number this assigner minted for it.</summary>
    public Dictionary<string, string> BuildRelabelMap(IReadOnlyDictionary<int, int> fold, out Dictionary<int, int> finalDisplay)
    {
        finalDisplay = new Dictionary<int, int>();
        int n = _display.Count;
        var redirect = new Dictionary<string, string>();
        if (n == 0) return redirect;

        // Union-find over display numbers: each fold points a label at the one it merges into.
        var parent = new int[n + 1];
        for (int k = 1; k <= n; k++) parent[k] = k;
        foreach (var (newer, labelled) in fold)
        {
            // Self-folds and ids this assigner never labeled are skipped.
            if (newer == labelled || !_display.TryGetValue(newer, out int nc) || !_display.TryGetValue(labelled, out int lc))
                continue;
            // A later fold of the same label overwrites the earlier parent, so each label points
            // to one target.
            if (nc != lc) parent[nc] = lc;
        }
        var rep = new int[n + 1]; // representative per display number
        for (int k = 1; k <= n; k++)
        {
            // The walk is capped at n steps so a cyclic fold map cannot loop forever; a cycle then
            // resolves to whichever label the walk stops on.
            int r = k; for (int safety = 0; parent[r] != r && safety < n; r = parent[r], safety++) { }
            rep[k] = r;
        }

        var newNumber = new Dictionary<int, int>();
        if (_denseRenumber)
        {
            // Representatives numbered in order of the lowest display number they group.
            var lowest = new Dictionary<int, int>();
            for (int k = 1; k <= n; k++)
            {
                int r = rep[k];
                lowest[r] = lowest.TryGetValue(r, out int l) ? Math.Min(l, k) : k;
            }
            // Dense renumbering keeps first-appearance order, e.g. with survivors 1, 3 and 4,
            // label 3 becomes speaker2 and label 4 becomes speaker3.
            int next = 1; foreach (int r in lowest.OrderBy(kv => kv.Value).Select(kv => kv.Key)) newNumber[r] = next++;
        }
        else
        {
            // Every representative keeps its own display number.
            for (int k = 1; k <= n; k++) newNumber[rep[k]] = rep[k];
        }

        for (int k = 1; k <= n; k++)
        {
            int final_ = newNumber[rep[k]];
            // Only labels whose number changes are put in the map; unchanged labels are left out.
            if (final_ != k) redirect[$"speaker{k}"] = $"speaker{final_}";
        }
        foreach (var (bank, d) in _display)
            if (d >= 1 && d <= n) finalDisplay[bank] = newNumber[rep[d]];
        return redirect;
    }

    /// <summary>Builds a <see cref="RelabelPlan"/> from the pipeline's final spans: each original
    /// speaker folds into the final speaker holding most of its duration, originals spread over
    /// more than one final speaker are marked separated, and the plan carries the relabel map,
    /// the spans, the final display numbers and the display-to-bank-id map.</summary>
    public RelabelPlan BuildRelabelPlan(IReadOnlyList<FinalSpan> spans)
    {
        var votes = new Dictionary<int, Dictionary<int, double>>();
        foreach (var s in spans)
        {
            double d = s.End - s.Start;
            if (d <= 0) continue;
            if (!votes.TryGetValue(s.Original, out var v)) votes[s.Original] = v = new();
            v[s.Final] = v.GetValueOrDefault(s.Final) + d;
        }
        var fold = new Dictionary<int, int>();
        var separated = new HashSet<int>();
        foreach (var (o, v) in votes)
        {
            int win = o; double best = -1;
            // Ties go to the final speaker reached first in the dictionary, because only a
            // strictly larger duration replaces the winner.
            foreach (var (id, d) in v) if (d > best) { best = d; win = id; }
            // An original counts as separated whenever its time is spread over more than one final
            // speaker, even when it does not fold.
            if (v.Count > 1) separated.Add(o);
            if (win != o) fold[o] = win;
        }
        return new RelabelPlan(BuildRelabelMap(fold, out var display), separated, spans, display, InverseDisplay());
    }

    // Display number -> bank id (inverse of the assigner's minted display).
    private Dictionary<int, int> InverseDisplay()
    {
        var inv = new Dictionary<int, int>(_display.Count);
        foreach (var (bank, speaker) in _display) inv[speaker] = bank;
        return inv;
    }

    private void Trace(List<SttResult> pieces, string path)
    {
        if (_trace == null || pieces.Count == 0) return;
        var sb = new System.Text.StringBuilder(512);
        sb.Append("{\"start\":").Append(F3(pieces[0].Start));
        sb.Append(",\"end\":").Append(F3(pieces[^1].End));
        sb.Append(",\"path\":").Append(Json(path));
        sb.Append(",\"dash\":").Append(_traceDash ? "true" : "false");
        sb.Append(",\"dashNewVoice\":").Append(_traceDashNewVoice ? "true" : "false");
        sb.Append(",\"anchored\":").Append(_traceAnchored);
        sb.Append(",\"prev\":").Append(_tracePrevSpeaker);
        sb.Append(",\"totals\":{");
        if (_traceTotals != null)
        {
            bool first = true;
            foreach (var kv in _traceTotals.OrderByDescending(k => k.Value))
            {
                if (!first) sb.Append(',');
                first = false;
                sb.Append(Json(kv.Key.ToString())).Append(':').Append(F3(kv.Value));
            }
        }
        sb.Append('}');
        sb.Append(",\"spans\":[");
        if (_traceSpans != null)
        {
            for (int i = 0; i < _traceSpans.Count; i++)
            {
                if (i > 0) sb.Append(',');
                sb.Append('[').Append(F3(_traceSpans[i].Start)).Append(',').Append(F3(_traceSpans[i].End)).Append(',')
                  .Append(_traceSpans[i].Speaker).Append(']');
            }
        }
        sb.Append(']');
        AppendRuns(sb, "raw", _traceRaw);
        AppendRuns(sb, "runs", _traceRuns);
        sb.Append(",\"pieces\":[");
        for (int i = 0; i < pieces.Count; i++)
        {
            if (i > 0) sb.Append(',');
            sb.Append("{\"start\":").Append(F3(pieces[i].Start)).Append(",\"end\":").Append(F3(pieces[i].End))
              .Append(",\"label\":").Append(Json(pieces[i].Speaker!)).Append(",\"text\":").Append(Json(pieces[i].Text ?? "")).Append('}');
        }
        sb.Append("]}");
        _trace.WriteLine(sb.ToString());
    }

    /// <summary>
    /// Invariant culture keeps "." as the decimal separator whatever the machine locale, so the
    /// dump stays valid JSON.
    /// </summary>
    internal static string F3(double v) => v.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);

    internal static string Json(string? t) => JsonSerializer.Serialize(t ?? "");

    private static void AppendRuns(System.Text.StringBuilder sb, string name, List<Run>? runs)
    {
        sb.Append(",\"").Append(name).Append("\":[");
        if (runs != null)
        {
            for (int i = 0; i < runs.Count; i++)
            {
                if (i > 0) sb.Append(',');
                sb.Append('[').Append(F3(runs[i].Start)).Append(',').Append(F3(runs[i].End)).Append(',')
                  .Append(runs[i].Speaker).Append(',').Append(runs[i].Anchored ? 1 : 0).Append(']');
            }
        }
        sb.Append(']');
    }
}
