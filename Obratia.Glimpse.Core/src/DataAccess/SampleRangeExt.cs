/*
 * Lazily merges back-to-back ranges whose end equals the next start: [0,5), [5,8), [10,12) yields
 * [0,8) and [10,12). Overlapping or unsorted ranges are not merged, and empty input yields
 * nothing.
 */
using System.Collections.Generic;

namespace Obratia.Glimpse.Core.DataAccess;

public static class SampleRangeExt
{
    public static IEnumerable<SampleRange> ToContinuousSampleRanges(this IEnumerable<SampleRange> sampleRanges)
    {
        using var enumerator = sampleRanges.GetEnumerator();
        if (!enumerator.MoveNext())
            yield break;

        bool hasNext;
        do
        {
            var start = enumerator.Current.Start;
            var end = enumerator.Current.End;

            while ((hasNext = enumerator.MoveNext()) && end == enumerator.Current.Start)
                end = enumerator.Current.End;

            yield return new SampleRange(start, end);
        } while (hasNext);
    }
}
