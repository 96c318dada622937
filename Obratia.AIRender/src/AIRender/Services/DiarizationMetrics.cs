namespace AIRender.Services;

/// <summary>
/// Per-file accountability for the diarizer integration:
/// - Did segments actually straddle turn boundaries?
/// - What did the straddle snap cost, in distance from the acoustic edge?
/// - How many straddles were real two-voice segments (split) vs one voice merged?
/// - Did coverage waiting fire, and how long did callers block?
/// - How much diarizer lead did the caption hold have when it happened?
///
/// Describe-only: the data is logged, it never drives emitted text.
/// </summary>
public sealed class DiarizationMetrics
{
    /// <summary>Dictionary segments seen by the diarizer callback, labeled or not.</summary>
    public int Considered;
    /// <summary>Segments that received a speaker label.</summary>
    public int Labeled;
    /// <summary>Segments that arrived without a label.</summary>
    public int Unlabeled;
    /// <summary>Segments with no words.</summary>
    public int NonVerbal;
    /// <summary>Labeled segments that straddled more than one turn.</summary>
    public int Straddled;
    /// <summary>Straddled and actually carried two distinct tracked speaker ids.</summary>
    public int Split;
    /// <summary>Straddled where no word overlapped any turn.</summary>
    public int StraddleNoWords;
    /// <summary>Ambiguous snap: distance over 300 ms.</summary>
    public int AmbiguousSnaps;
    public int EdgeTurns;
    public int ContinuationsKept;
    public int ContinuationsDeclined;
    public int CoverageWaits;
    public int CoverageGaveUp;
    public double WaitSecondsSum;
    public double MaxWaitSeconds;
    // Diarizer lead at caption start.
    public double LeadSecondsSum;
    public int LeadSamples;
    /// <summary>
    /// Starts at double.MaxValue so the first lead sample always replaces it; Summarize prints 0
    /// while LeadSamples is 0.
    /// </summary>
    public double MinLeadSeconds = double.MaxValue;

    public readonly List<double> SnapDistances = new();
    public readonly List<double> ContinuationShares = new();

    public readonly Dictionary<string, (int Boundaries, int EmittedLabelChanges)> Boundaries = new();

    public readonly Dictionary<string, (int Segments, double Seconds)> Labels = new();

    // Label changes between consecutive emitted pieces, split by whether the
    // new piece starts with a dialogue dash.
    public int DashStarts;
    public int DashChanges;
    public int OtherStarts;
    public int OtherChanges;
    // Emitted pieces that carried no speaker label.
    public int UnlabeledPieces;

    /// <summary>
    /// Label of the previous emitted piece, used to detect speaker changes; _prevSeen marks that
    /// one has been seen.
    /// </summary>
    string? _prevLabel;
    bool _prevSeen;

    public void NoteContinuationCandidate(double share) => ContinuationShares.Add(share);

    public void NoteBoundary(string kind, bool changed)
    {
        Boundaries.TryGetValue(kind, out var b);
        // A missing key yields a default tuple of zeros, so the first call for a kind stores (1, 0
        // or 1).
        Boundaries[kind] = (b.Item1 + 1, b.Item2 + (changed ? 1 : 0));
    }

    /// <summary>One-line blurb for the summary Info line.</summary>
    public string SummarizeGuard()
    {
        // Percentiles take the element at a floored index of the sorted list, e.g. 10 shares give
        // median index 5, p25 index 2, p75 index 7.
        var sh = ContinuationShares.OrderBy(x => x).ToList();
        var share = sh.Count == 0 ? "none"
            : $"n {sh.Count}, median {sh[sh.Count / 2]:P1}, p25 {sh[sh.Count / 4]:P1}, "
              + $"p75 {sh[(int)(sh.Count * 0.75)]:P1}, min {sh[0]:P1}, max {sh[sh.Count - 1]:P1}";
        // Fixed order keeps log lines comparable across files; boundary kinds outside these four
        // are counted but never printed.
        var ch = new[] { "dash", "sent", "cont", "other" }.Where(Boundaries.ContainsKey)
            .Select(k => $"{k} {Boundaries[k].Item2}/{Boundaries[k].Item1} "
                         + $"({(Boundaries[k].Item1 > 0 ? (double)Boundaries[k].Item2 / Boundaries[k].Item1 : 0):P1})");
        return $"continuation candidates: {share}; kept {ContinuationsKept}, declined {ContinuationsDeclined}; "
               + $"pre-guard label change by caption start: {string.Join(", ", ch)}";
    }

    public void ObserveEmitted(string? label, string text, double seconds)
    {
        if (label == null) UnlabeledPieces++;
        else
        {
            Labels.TryGetValue(label, out var l);
            // Negative durations count as zero so a bad timestamp cannot reduce a label's speech
            // total.
            Labels[label] = (l.Item1 + 1, l.Item2 + Math.Max(0, seconds));
        }
        bool dash = (text ?? string.Empty).TrimStart().StartsWith('-');
        // A change is counted only between two consecutive labeled pieces; an unlabeled piece
        // breaks the chain, so the piece after it is not compared.
        if (_prevSeen && _prevLabel != null && label != null)
        {
            if (dash) { DashStarts++; if (label != _prevLabel) DashChanges++; }
            else { OtherStarts++; if (label != _prevLabel) OtherChanges++; }
        }
        _prevLabel = label;
        _prevSeen = true;
    }

    /// <summary>
    /// Zero when no segments were considered, avoiding division by zero.
    /// </summary>
    public double StraddleRate => Considered > 0 ? (double)Straddled / Considered : 0;

    /// <summary>
    /// One-line speaker breakdown: emitted labels ordered by speech seconds, plus
    /// label changes at dialogue-dash and other caption starts.
    /// </summary>
    public string SummarizeTurns()
    {
        var by = Labels.OrderByDescending(kv => kv.Value.Seconds).ToList();
        double total = by.Sum(kv => kv.Value.Seconds);
        // Only the eight labels with the most seconds are listed; the rest are reported as a
        // count.
        var top = by.Take(8).Select(kv => $"{kv.Key} {kv.Value.Segments} seg/{kv.Value.Seconds:F0}s "
                                          + $"({(total > 0 ? kv.Value.Seconds / total : 0):P0})");
        var more = by.Count > 8 ? $", +{by.Count - 8} more" : "";
        // With zero total seconds every label is counted as material rather than dividing by zero.
        int material = total > 0 ? by.Count(kv => kv.Value.Seconds >= 0.01 * total) : by.Count;
        return $"emitted labels {by.Count} ({material} holding >=1% of speech): {string.Join(", ", top)}{more}"
               + (UnlabeledPieces > 0 ? $"; unlabeled pieces {UnlabeledPieces}" : "")
               + $"; label changes at dialogue-dash starts {DashChanges}/{DashStarts} "
               + $"({(DashStarts > 0 ? (double)DashChanges / DashStarts : 0):P1}), "
               + $"at other starts {OtherChanges}/{OtherStarts} "
               + $"({(OtherStarts > 0 ? (double)OtherChanges / OtherStarts : 0):P1})";
    }

    /// <summary>
    /// <see cref="SummarizeTurns"/> rewritten through the final-pass speaker map:
    /// segment counts and seconds are grouped under each label's final name.
    /// </summary>
    public string SummarizeFinalTurns(IReadOnlyDictionary<string, string> map)
    {
        var bank = new Dictionary<string, (int Segments, double Seconds)>();
        foreach (var (label, sec) in Labels)
        {
            // Labels with no entry in the map keep their own name, and several labels mapping to
            // one final name are summed together.
            var name = map.TryGetValue(label, out var n) ? n : label;
            bank.TryGetValue(name, out var l);
            bank[name] = (l.Item1 + sec.Segments, l.Item2 + sec.Seconds);
        }
        var by = bank.OrderByDescending(kv => kv.Value.Seconds).ToList();
        double total = by.Sum(kv => kv.Value.Seconds);
        var top = by.Take(8).Select(kv => $"{kv.Key} {kv.Value.Segments} seg/{kv.Value.Seconds:F0}s "
                                          + $"({(total > 0 ? kv.Value.Seconds / total : 0):P0})");
        var more = by.Count > 8 ? $", +{by.Count - 8} more" : "";
        int material = total > 0 ? by.Count(kv => kv.Value.Seconds >= 0.01 * total) : by.Count;
        return $"final labels {by.Count} ({material} holding >=1% of speech): {string.Join(", ", top)}{more}";
    }

    public string Summarize()
    {
        var ds = SnapDistances.OrderBy(x => x).ToList();
        double median = ds.Count == 0 ? 0 : ds[ds.Count / 2];
        // For example, 10 distances give index 9, the largest; the floored index stays below Count
        // for any non-empty list.
        double p90 = ds.Count == 0 ? 0 : ds[(int)(ds.Count * 0.9)];
        double mean = ds.Count == 0 ? 0 : ds.Average();
        double leadAvg = LeadSamples > 0 ? LeadSecondsSum / LeadSamples : 0;
        return $"segments considered {Considered} (labeled {Labeled}, unlabeled {Unlabeled}, non-verbal {NonVerbal}); "
               + $"straddled {Straddled} ({StraddleRate:P1}), split {Split}, no-words {StraddleNoWords}, "
               + $"edge turns rescued {EdgeTurns}, continuations kept {ContinuationsKept}; "
               + $"snap distance mean {mean:F3}s median {median:F3}s p90 {p90:F3}s over {ds.Count} boundaries, "
               + $"ambiguous (>0.30s) {AmbiguousSnaps}; "
               + $"diarizer lead avg {leadAvg:F1}s min {(LeadSamples > 0 ? MinLeadSeconds : 0):F1}s, "
               + $"waits {CoverageWaits} totalling {WaitSecondsSum:F1}s (max {MaxWaitSeconds:F2}s, gave up {CoverageGaveUp})";
    }
}

/// <summary>
/// Final-pass re-label data: each bank speaker maps to one file-wide speaker.
/// A bank may hold several finished identities: splits list those banks, and
/// the resolver sub-attributes each segment by per-identity playing-time overlap.
/// </summary>
public sealed class RelabelPlan
{
    private readonly IReadOnlyDictionary<string, string> _map;
    private readonly HashSet<int> _splits;
    private readonly IReadOnlyList<FinalSpan> _spans;
    private readonly IReadOnlyDictionary<int, int> _finalDisplay;
    private readonly IReadOnlyDictionary<int, int> _inverseDisplay;

    internal RelabelPlan(IReadOnlyDictionary<string, string> map, HashSet<int> splits,
        IReadOnlyList<FinalSpan> spans, IReadOnlyDictionary<int, int> finalDisplay,
        IReadOnlyDictionary<int, int> inverseDisplay)
    {
        _map = map; _splits = splits; _spans = spans;
        _finalDisplay = finalDisplay; _inverseDisplay = inverseDisplay;
    }

    public IReadOnlyDictionary<string, string> Map => _map;
    public bool HasSplits => _splits.Count > 0;
    public IReadOnlyCollection<int> Splits => _splits;

    /// <summary>
    /// Final name for a result's bank label, null when the plan has no mapping.
    /// Split banks resolve per segment: the final identity holding the largest
    /// playing-time overlap with the segment, falling back to the mapped name
    /// when no finished span overlaps it.
    /// </summary>
    public string? Resolve(SttResult r)
    {
        if (r.Speaker == null) return null;
        // Only split banks are sub-attributed per segment; a label that is not "speaker" plus a
        // known display number takes the plain map lookup.
        if (_splits.Count > 0 && TryBankId(r.Speaker, out int bank) && _splits.Contains(bank))
        {
            int? dom = DominantFinal(r.Start, r.End, bank);
            // A split bank with no overlapping finished span falls through to the mapped name
            // below.
            if (dom.HasValue) return $"speaker{dom.Value}";
        }
        return _map.TryGetValue(r.Speaker, out var name) ? name : null;
    }

    private int? DominantFinal(double start, double end, int bank)
    {
        // Overlap is summed per final id, because one bank can contribute several spans to the
        // same final identity.
        var seconds = new Dictionary<int, double>(); // final id -> overlap seconds
        int? best = null;
        double bestSeconds = 0;
        foreach (var span in _spans)
        {
            // Stops at the first span starting at or after the segment end, so _spans must be
            // sorted by Start; unsorted spans would silently drop later overlaps.
            if (span.Start >= end) break; // spans are start-ordered
            if (span.Original != bank) continue;
            // Overlap of [start, end] with the span; zero or negative means they only touch or
            // miss, and the span adds nothing.
            double ov = Math.Min(end, span.End) - Math.Max(start, span.Start);
            if (ov > 0) seconds[span.Final] = seconds.GetValueOrDefault(span.Final) + ov;
        }
        foreach (var (final, sec) in seconds)
        {
            // Strict greater-than keeps the first final id reached on a tie, and finals with no
            // display number are never chosen, so the result can be null even when overlaps exist.
            if (sec > bestSeconds && _finalDisplay.TryGetValue(final, out int disp))
            { bestSeconds = sec; best = disp; }
        }
        return best;
    }

    private bool TryBankId(string label, out int bank)
    {
        bank = -1;
        // Skips the seven characters of "speaker" and parses the rest as a display number, e.g.
        // "speaker3" gives 3, which _inverseDisplay turns into a bank id.
        return label.StartsWith("speaker", StringComparison.Ordinal)
               && int.TryParse(label.AsSpan(7), out int display)
               && _inverseDisplay.TryGetValue(display, out bank);
    }
}
