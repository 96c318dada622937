/*
 * Provides a ZipLongest extension that pairs two sequences until both are exhausted. It also
 * defines a request object that carries the parameters for producing one audio segment, plus a
 * semaphore for signalling when that segment is done.
 */
using System.Collections.Concurrent;
using System.Threading.Channels;
using Microsoft.Extensions.Logging;

namespace Obratia.Glimpse.Core.Models.Audio;

internal static class EnumerableExt
{
    /// <summary>
    /// Pairs items by position and pads the shorter sequence with default values; e.g. {1,2,3} with
    /// {"a"} gives (1,"a"), (2,null), (3,null). Because this is an iterator, the null checks run
    /// only when enumeration begins, not at the call.
    /// </summary>
    public static IEnumerable<TResult> ZipLongest<TFirst, TSecond, TResult>(
        this IEnumerable<TFirst> first,
        IEnumerable<TSecond> second,
        Func<TFirst, TSecond, TResult> resultSelector)
    {
        if (first == null)
        {
            throw new ArgumentNullException("first");
        }
        if (second == null)
        {
            throw new ArgumentNullException("second");
        }
        if (resultSelector == null)
        {
            throw new ArgumentNullException("resultSelector");
        }

        IEnumerator<TFirst> firstEnumerator = null;
        IEnumerator<TSecond> secondEnumerator = null;
        InterimState<TFirst, TSecond, TResult> interims;
        interims.terminations = 0;

        try
        {
            firstEnumerator = first.GetEnumerator();
            secondEnumerator = second.GetEnumerator();

            while (true)
            {
                // Both sides are advanced on every pass. A side that has ended stays null and
                // yields default, and the loop stops once the second termination is counted.
                TFirst firstItem = GetNext(ref firstEnumerator, ref interims);
                TSecond secondItem = GetNext(ref secondEnumerator, ref interims);

                if (interims.terminations > 1)
                {
                    break;
                }

                yield return resultSelector(firstItem, secondItem);
            }
        }
        finally
        {
            // Disposes only enumerators that are still open. Ended ones were already disposed and
            // nulled by EndEnumeration, so none is disposed twice, even when the consumer stops
            // early.
            if (firstEnumerator != null)
            {
                firstEnumerator.Dispose();
            }
            if (secondEnumerator != null)
            {
                secondEnumerator.Dispose();
            }
        }
    }

    private static T GetNext<TFirst, TSecond, TResult, T>(
        ref IEnumerator<T> enumerator,
        ref InterimState<TFirst, TSecond, TResult> interims)
    {
        if (enumerator == null || interims.terminations > 1)
        {
            return default(T);
        }

        return enumerator.MoveNext() ? enumerator.Current : EndEnumeration(ref enumerator, ref interims);
    }

    private static T EndEnumeration<TFirst, TSecond, TResult, T>(
        ref IEnumerator<T> enumerator,
        ref InterimState<TFirst, TSecond, TResult> interims)
    {
        enumerator.Dispose();
        enumerator = null;
        interims.terminations++;

        return default(T);
    }

    /// <summary>
    /// Passed by ref, so both GetNext calls update the same termination counter.
    /// </summary>
    private struct InterimState<TFirst, TSecond, TResult>
    {
        public int terminations;
    }
}

public class PendingAudioSegmentRequest
{
    public AudioSegmentIdentifier Identifier { get; }
    public int SegmentId { get; }
    public int SegmentSamples { get; }
    public int StartFrame { get; }
    public IMediaWriter MediaWriter { get; }
    public CancellationToken CancellationToken { get; }
    /// <summary>
    /// Starts at zero, so a wait on it blocks until Release is called.
    /// </summary>
    public SemaphoreSlim SegmentCompleted { get; }

    public PendingAudioSegmentRequest(AudioSegmentIdentifier identifier, int segmentId, int segmentSamples, int startFrame, IMediaWriter mediaWriter, CancellationToken cancellationToken)
    {
        Identifier = identifier;
        SegmentId = segmentId;
        SegmentSamples = segmentSamples;
        StartFrame = startFrame;
        MediaWriter = mediaWriter;
        CancellationToken = cancellationToken;
        SegmentCompleted = new SemaphoreSlim(0);
    }
}
