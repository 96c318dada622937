/*
 * Keeps indexer progress per path. An update records progress, state and discontinuities and
 * returns the resulting ProgressState, which Remove and GetProgress also return. One update
 * overload takes the state as an IndexerState, the other as a raw uint. IndexerState numbers its
 * seven states from 0 to 6.
 */
using System.Collections.Generic;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.IndexerNotifications
{
    public interface IIndexerProgressState
    {
        ProgressState AddOrUpdate(string path, double progress, IndexerState indexState, IReadOnlyCollection<Discontinuity> discontinuities);

        ProgressState AddOrUpdate(string path, double progress, uint indexState, IReadOnlyCollection<Discontinuity> discontinuities);

        ProgressState Remove(string path);

        ProgressState GetProgress(string path);
    }

    public enum IndexerState : byte
    {
        Unknown = 0,
        NotStarted = 1,
        Active = 2,
        Completed = 3,
        Idle = 4,
        Failed = 5,
        Discontinuity = 6
    }
}
