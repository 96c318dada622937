/*
 * Keeps the latest ProgressState for each path in a concurrent dictionary, shared between writers
 * and readers. Indexer state codes are converted to IndexerState through a fixed lookup table, and
 * a path with no entry reads as ProgressState.NotStarted.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using Obratia.Dib;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.IndexerNotifications;

public class IndexerProgressState : IIndexerProgressState
{
    private readonly ConcurrentDictionary<string, ProgressState> _pathStates = new ();
    
    /// <summary>
    /// Codes missing from this table fall through GetValueOrDefault to the enum's default value
    /// rather than throwing.
    /// </summary>
    private static readonly IReadOnlyDictionary<uint, IndexerState> CIndexerIndexerState =
        new ReadOnlyDictionary<uint, IndexerState>(new Dictionary<uint, IndexerState>
        {
            { CIndexer.Active,       IndexerState.Active },
            { CIndexer.Complete,     IndexerState.Completed },
            { CIndexer.Idle,         IndexerState.Idle },
            { CIndexer.Failed,       IndexerState.Failed },
            { CIndexer.Discontinuity,IndexerState.Discontinuity },
        });


    public ProgressState Remove(string path)
    {
        // For a path with no entry, TryRemove leaves progressState null, so null is returned.
        _pathStates.TryRemove(path, out var progressState);

        return progressState;
    }

    public ProgressState AddOrUpdate(
        string path,
        double progress,
        IndexerState indexState,
        IReadOnlyCollection<Discontinuity> discontinuities)
    {
        var addProgressState = new ProgressState(progress, indexState, discontinuities);
        // Both the add and update factories return the new state passed as the factory argument,
        // so any stored value is replaced outright rather than merged.
        var currentProgressState = _pathStates.AddOrUpdate(
            path,
            (_, progressState) =>
            {
                return progressState;
            },
            (_, _, progressState) =>
            {
                return progressState;
            },
            addProgressState);

        return currentProgressState;
    }
    
    public ProgressState AddOrUpdate(
        string path,
        double progress,
        uint indexState,
        IReadOnlyCollection<Discontinuity> discontinuities)
    {
        return AddOrUpdate(path, progress, CIndexerIndexerState.GetValueOrDefault(indexState), discontinuities);
    }

    public ProgressState GetProgress(string path)
    {
        return _pathStates.TryGetValue(path, out var progressState) ? progressState : ProgressState.NotStarted;
    }
}
