/*
 * An immutable snapshot of a path's indexing progress value, state and discontinuities; NotStarted
 * is one shared instance with zero progress and no discontinuities.
 */
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.IndexerNotifications;

public class ProgressState
{
    public static readonly ProgressState NotStarted = new (0, IndexerState.NotStarted, Array.Empty<Discontinuity>());
    public double Progress { get; }
    public IndexerState State { get; }
    public IReadOnlyCollection<Discontinuity> Discontinuities { get; }

    public ProgressState(double progress,
        IndexerState state,
        IReadOnlyCollection<Discontinuity> discontinuities)
    {
        Progress = progress;
        State = state;
        Discontinuities = discontinuities;
    }
}
