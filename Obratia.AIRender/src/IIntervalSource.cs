/*
 * Looks up the content interval that contains a sample time, using either a fixed list or a list a
 * producer fills while readers wait. In the growing list, Add and Complete each release a
 * semaphore permit. FindInterval rechecks the list under a lock after every wake, so a reader
 * blocks until its answer can no longer change. Complete must be called once adding is done, or
 * readers asking about times past the last interval wait until cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

public class GrowingIntervalList : IIntervalSource
{
    private readonly List<ContentInterval> _intervals = new List<ContentInterval>();
    private readonly object _lock = new object();
    private readonly SemaphoreSlim _newItemSignal = new SemaphoreSlim(0);
    /// <summary>
    /// Volatile because it is read outside the lock right after a wait.
    /// </summary>
    private volatile bool _isComplete;

    public void Add(ContentInterval interval)
    {
        lock (_lock)
        {
            _intervals.Add(interval);
        }
        _newItemSignal.Release();
    }

    public void Complete()
    {
        _isComplete = true;
        _newItemSignal.Release();
    }

    public ContentInterval? FindInterval(double sampleTimeS, CancellationToken token)
    {
        while (true)
        {
            token.ThrowIfCancellationRequested();
            lock (_lock)
            {
                if (_intervals.Count == 0)
                {
                    if (_isComplete)
                    {
                        return null;
                    }
                }
                else
                {
                    bool foundCandidate = false;
                    for (int i = 0; i < _intervals.Count; i++)
                    {
                        var interval = _intervals[i];
                        if (sampleTimeS >= interval.Start && sampleTimeS < interval.End)
                        {
                            // A match is returned only once two later intervals exist or the list
                            // is complete. With 3 intervals, a hit at index 0 returns, while a hit
                            // at index 1 waits.
                            if (_isComplete || (i + 2 < _intervals.Count))
                            {
                                return interval;
                            }
                            foundCandidate = true;
                            break;
                        }
                    }

                    if (!foundCandidate)
                    {
                        var last = _intervals[_intervals.Count - 1];
                        // A time before the last end that lies in no interval falls in a gap or
                        // before the first start, so it gets null at once.
                        if (sampleTimeS < last.End)
                        {
                            return null;
                        }

                        if (_isComplete)
                        {
                            return null;
                        }
                    }
                }
            }

            // Blocks until the next Add or Complete, then repeats the whole search from scratch.
            _newItemSignal.Wait(token);
            if (_isComplete)
            {
                // Pass the completion permit on so every other blocked reader wakes too.
                _newItemSignal.Release();
            }
        }
    }
}

public class StaticIntervalList : IIntervalSource
{
    private readonly List<ContentInterval> _intervals;

    public StaticIntervalList(List<ContentInterval> intervals)
    {
        _intervals = intervals;
    }

    public ContentInterval? FindInterval(double sampleTimeS, CancellationToken token)
    {
        // Returns without waiting; a time outside every interval gives the default value.
        return _intervals.FirstOrDefault(i => sampleTimeS >= i.Start && sampleTimeS < i.End);
    }
}
