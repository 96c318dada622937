using System.Collections.Concurrent;

namespace AIRender.Diarization;

/// <summary>
/// A thread-safe, append-only timeline of diarized speaker spans.  The diarizer adds spans as it
/// completes them and reports how far into the recording it has gotten; consumers query spans,
/// or wait until a point in the recording is covered, while the recording is still running.
/// </summary>
public sealed class DiarizationTimeline
{
    private readonly double _maxSpanSeconds;

    // Spans are appended in time order, so a query is a binary search plus a short scan.
    private readonly List<Span> _spans = new();

    private readonly object _lock = new();

    // Per-speaker weights in seconds.
    private readonly Dictionary<int, double> _weights = new();

    private double _completedThrough;
    private volatile bool _finished;

    public DiarizationTimeline(double chunkSeconds)
    {
        // The chunk length is the upper bound on span length that Query relies on. A span longer
        // than this could be missed.
        _maxSpanSeconds = chunkSeconds;
    }

    /// <summary>How far into the recording diarization has gotten.</summary>
    public double CompletedThrough
    {
        get { lock (_lock) return _completedThrough; }
    }

    /// <summary>
    /// Set after the last Add: nothing more is coming, so a consumer should stop waiting.
    /// </summary>
    public bool Finished => _finished;

    /// <summary>The number of spans published so far.</summary>
    public int SpanCount
    {
        get { lock (_lock) return _spans.Count; }
    }

    /// <summary>
    /// Appends a batch of spans, in time order.  `completedThrough` is the diarized-time frontier
    /// after this batch; a smaller value than the current one is ignored.
    /// </summary>
    public void Add(IReadOnlyList<Span> spans, double completedThrough)
    {
        lock (_lock)
        {
            _spans.AddRange(spans);

            // The frontier only moves forward. A late or repeated batch cannot pull it back and
            // make waiters stall.
            if (completedThrough > _completedThrough)
                _completedThrough = completedThrough;
        }
    }

    /// <summary>The whole timeline is computed and no more spans are coming.</summary>
    public void Finish()
    {
        // _finished is volatile, so WaitForCoverage sees it without taking the lock.
        _finished = true;
    }

    public void SetSpeakerWeight(int speaker, double seconds)
    {
        lock (_lock) _weights[speaker] = seconds;
    }

    public double SpeakerWeight(int speaker)
    {
        lock (_lock) return _weights.TryGetValue(speaker, out var seconds) ? seconds : 0;
    }

    /// <summary>
    /// The spans overlapping [start, end], clipped to that range and in time order.
    ///
    /// No span is longer than `_maxSpanSeconds`, so the scan begins at the first span at or after
    /// `start - _maxSpanSeconds`.
    /// </summary>
    public List<Span> Query(double start, double end)
    {
        var hits = new List<Span>();

        lock (_lock)
        {
            // Example: with a 10 s cap and start 100, the scan begins at the first span starting
            // at or after 90, because earlier spans end before 100.
            for (int i = LowerBound(start - _maxSpanSeconds); i < _spans.Count; i++)
            {
                var span = _spans[i];

                // Spans are sorted by Start, so no later span can overlap the range.
                if (span.Start >= end)
                    break;

                if (span.End <= start)
                    continue;

                // Clipping example: span 95–105 queried for 100–120 becomes 100–105. Speaker and
                // Raw are kept.
                hits.Add(new Span(Math.Max(span.Start, start), Math.Min(span.End, end), span.Speaker, span.Raw));
            }
        }

        // Callers expect time order.
        hits.Sort((a, b) => a.Start == b.Start ? a.End.CompareTo(b.End) : a.Start.CompareTo(b.Start));
        return hits;
    }

    /// <summary>The number of distinct speakers published so far.</summary>
    public int SpeakerCount
    {
        // Counts distinct final Speaker ids, not raw clusters.
        get { lock (_lock) return _spans.Count == 0 ? 0 : _spans.Select(s => s.Speaker).Distinct().Count(); }
    }

    /// <summary>
    /// Waits until the diarization frontier has passed `end`, until `Finished`, or until the
    /// frontier has been stuck for `stallTimeout` — whichever comes first.  Returns whether
    /// coverage was reached.
    /// </summary>
    public async Task<bool> WaitForCoverage(double end, TimeSpan stallTimeout, CancellationToken token)
    {
        double lastSeen = CompletedThrough;

        // Returns at once if the range is already covered, without checking Finished.
        if (lastSeen >= end)
            return true;

        var lastProgress = DateTime.UtcNow;

        while (true)
        {
            token.ThrowIfCancellationRequested();

            double now = CompletedThrough;

            if (now >= end)
                return true;

            // Coverage is checked before Finished, so a final batch that reaches end still returns
            // true.
            if (Finished)
                return false;

            // Any forward progress resets the stall clock, so stallTimeout measures time without
            // progress, not total wait time.
            if (now > lastSeen)
            {
                lastSeen = now;
                lastProgress = DateTime.UtcNow;
            }
            else if (DateTime.UtcNow - lastProgress > stallTimeout)
            {
                return false;
            }

            // Polls every 50 ms. Cancellation can surface from here or from
            // ThrowIfCancellationRequested.
            await Task.Delay(50, token);
        }
    }

    /// <summary>Every span published so far, in time order.</summary>
    public List<Span> Snapshot()
    {
        // Returns a copy, so callers can iterate it while the diarizer keeps adding spans.
        lock (_lock) return new List<Span>(_spans);
    }

    /// <summary>
    /// Index of the first span whose Start is >= t (the sorted-order lower bound), or _spans.Count
    /// if none is.
    /// </summary>
    private int LowerBound(double t)
    {
        int lo = 0;
        int hi = _spans.Count;

        while (lo < hi)
        {
            int mid = (lo + hi) / 2;

            // Equal Starts go left, so the result is the first span with Start >= t.
            if (_spans[mid].Start < t)
                lo = mid + 1;
            else
                hi = mid;
        }

        return lo;
    }

    /// <summary>A diarized stretch of speech.  Immutable once published.</summary>
    public readonly record struct Span(double Start, double End, int Speaker, int Raw = -1)
    {
        /// <summary>
        /// The raw cluster the span was assigned from, or Speaker when Raw is unset.
        /// </summary>
        public int RawId => Raw >= 0 ? Raw : Speaker;
    }
}
