/*
 * Finds which timed paragraphs overlap a given one, or each other, without comparing every pair.
 * The constructor keeps only paragraphs whose begin and end are set and not NaN. It records each
 * paragraph's position in the input, and untimed paragraphs still advance that count. It then
 * sorts them by begin, end and position into parallel arrays. Queries binary search these arrays
 * through Candidates and report results in input order. Overlap is strict: touching intervals do
 * not count, and two paragraphs with identical begin and end are never reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obratia.Stanza.Ttml;

public sealed class OverlapIndex
{
    private readonly PElementWrapper[] _paragraphs;
    private readonly int[] _positions;
    private readonly float[] _begins;
    private readonly float[] _ends;
    /// <summary>
    /// Running maximum of _ends, so _maxEnds[i] is the latest end among entries 0..i; ends (3, 2,
    /// 5) give (3, 3, 5).
    /// </summary>
    private readonly float[] _maxEnds;

    public OverlapIndex(IEnumerable<PElementWrapper> paragraphs)
    {
        var ctbp = new List<(float CTime, float End, int Position, PElementWrapper PElement)>();
        var position = 0;

        foreach (var element in paragraphs)
        {
            if (IsTimed(element))
                ctbp.Add((element.Begin!.Value, element.End!.Value, position, element));
            ++position;
        }

        // Position as the last key gives a total order, so paragraphs with equal times keep their
        // input order.
        ctbp.Sort((a,b) =>
        {
            var result = a.CTime.CompareTo(b.CTime);

            if (0 == result)
                result = a.End.CompareTo(b.End);

            if (0 == result)
                result = a.Position.CompareTo(b.Position);

            return result;
        });

        var count = ctbp.Count;
        _paragraphs = new PElementWrapper[count];
        _positions = new int[count];
        _begins = new float[count];
        _ends = new float[count];
        _maxEnds = new float[count];

        for (var i = 0; i < count; ++i)
        {
            (_begins[i], _ends[i], _positions[i], _paragraphs[i]) = ctbp[i];

            _maxEnds[i] = i == 0 ? _ends[i]
                : Math.Max(_maxEnds[i - 1], _ends[i]);
        }
    }

    /// <summary>
    /// Examples: [1,3] and [2,4] overlap, and so do [1,3] and [1,4]. [1,3] and [3,5] only touch,
    /// and [1,3] and [1,3] are equal, so neither pair overlaps. A missing time on either side gives
    /// false.
    /// </summary>
    public static bool Overlap(PElementWrapper a, PElementWrapper b)
    {
        if (a.Begin is {} beginA && a.End is {} endA &&
            b.Begin is {} beginB && b.End is {} endB)
        {
            if (beginB < endA && endB > beginA)
            {
                if (beginB == beginA)
                    return endB != endA;
                else
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Applies the same rule as Overlap. A paragraph stored in the index never matches itself,
    /// because its equal-time range is skipped.
    /// </summary>
    public bool HasOverlap(PElementWrapper p)
    {
        if (!IsTimed(p))
            return false;

        var begin = p.Begin!.Value;
        var end = p.End!.Value;
        var (first, noEnds, startingBefore) = Candidates(begin, end);

        // Within candidates ordered before the current paragraph, the latest
        // end time exceeding current start => overlap.
        if (noEnds > 0 && _maxEnds[noEnds - 1] > begin)
            return true;

        // Finally, among the ones starting within the range of current paragraph,
        // if any have end time later than the start => overlap.
        for (var i = startingBefore; i < first; ++i)
        {
            if (_ends[i] > begin)
                return true;
        }

        return false;
    }

    public List<PElementWrapper> GetOverlapping(PElementWrapper p)
    {
        var overlapped = new List<int>();

        // The backward walk stops once the running maximum no longer passes begin, because every
        // earlier entry then ends at or before it.
        if (IsTimed(p))
        {
            var begin = p.Begin!.Value;
            var end = p.End!.Value;
            var (first, noEnds, startingBefore) = Candidates(begin, end);

            // Within candidates ordered before the current paragraph,
            // take all that end after current start.
            for (var i = noEnds - 1; i >= 0 && _maxEnds[i] > begin; --i)
                if (_ends[i] > begin)
                    overlapped.Add(i);

            // Finally, among the ones starting within the range of current paragraph,
            // add the ones that end after current start.
            for (var i = startingBefore; i < first; ++i)
                if (_ends[i] > begin)
                    overlapped.Add(i);
        }

        // Indices come from two ranges out of order, so sorting by position returns input order;
        // an untimed p yields an empty list.
        overlapped.Sort((a,b) => _positions[a].CompareTo(_positions[b]));
        return overlapped.ConvertAll(i => _paragraphs[i]);
    }

    public IEnumerable<(PElementWrapper p1, PElementWrapper p2)> GetAllOverlaps()
    {
        for (var i = 0; i < _paragraphs.Length; ++i)
        {
            // Entries are sorted by begin, so once begins[j] reaches ends[i] no later entry can
            // start before i ends. Each pair is yielded once, earlier position first.
            for (var j = i + 1; j < _paragraphs.Length && _begins[j] < _ends[i]; ++j)
            {
                // Times overlap, but not exactly equal.
                if (_ends[j] > _begins[i] && (_begins[j] != _begins[i] || _ends[j] != _ends[i]))
                {
                    yield return _positions[i] < _positions[j] ?
                        (_paragraphs[i], _paragraphs[j]) :
                        (_paragraphs[j], _paragraphs[i]);
                }
            }
        }
    }

    /// <summary>
    /// Excluding NaN keeps the sort and the binary searches consistent.
    /// </summary>
    private static bool IsTimed(PElementWrapper p)
    {
        return p.Begin.HasValue && p.End.HasValue && !float.IsNaN(p.Begin.Value) && !float.IsNaN(p.End.Value);
    }

    /// <summary>
    /// Splits the sorted entries around (begin, end). Entries from first onward start at or after
    /// end. Those before noEnds sort strictly below (begin, end). Entries from noEnds to
    /// startingBefore have equal times, and those from startingBefore to first sort above but start
    /// before end. Example: for entries (0,2),(1,3),(1,3),(1,4),(2,5),(6,7) and query (1,3), the
    /// values are first 5, noEnds 1 and startingBefore 3.
    /// </summary>
    private (int first, int noEnds, int startingBefore) Candidates(float begin, float end)
    {
        var first = FirstBeginAtOrAfter(end);
        var noEnds = Math.Min(FirstAtOrAfter(begin, end, true), first);
        var startingBefore = Math.Max(Math.Min(FirstAtOrAfter(begin, end, false), first), noEnds); // skips exact equal start and end
        return (first, noEnds, startingBefore);
    }

    /// <summary>
    /// Returns Length when every begin is before time, and 0 on an empty index.
    /// </summary>
    private int FirstBeginAtOrAfter(float time)
    {
        // Binary search the array for the first begin time not before the time in argument.
        var left = 0;
        var right = _begins.Length;

        while (left < right)
        {
            var middle = left + (right - left) / 2;

            if (_begins[middle] < time)
                left = middle + 1;
            else
                right = middle;
        }

        return left;
    }

    /// <summary>
    /// With inclusive true it returns the first entry not below (begin, end); with false, the first
    /// entry strictly above it.
    /// </summary>
    private int FirstAtOrAfter(float begin, float end, bool inclusive)
    {
        // Binary search the array ordered by begin, then end.
        var left = 0;
        var right = _begins.Length;

        while (left < right)
        {
            var middle = left + (right - left) / 2;
            var order = _begins[middle].CompareTo(begin);

            if (0 == order)
                order = _ends[middle].CompareTo(end);

            if (order < 0 || (0 == order && !inclusive))
                left = middle + 1;
            else
                right = middle;
        }

        return left;
    }
}
