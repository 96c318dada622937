/*
 * Turns the indexer progress queue into throttled SignalR updates. Items are grouped by path, and
 * a path's group closes once an item with the Idle state arrives; a later item for that path opens
 * a new group. Within each group only the latest item of every 250 ms window is passed on, and
 * notifications are sent one after another. Notify removes the stored state on Idle, otherwise it
 * updates the shared progress state and pushes it to the SignalR group for that path. The returned
 * task runs until the pipeline completes or stoppingToken is cancelled.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obratia.Dib;
using Obratia.Glimpse.Core.IndexerNotifications;
using Obratia.Glimpse.SignalR;

namespace Obratia.Glimpse.IndexerNotifications;

public class IndexerProgressNotificationBackgroundService : BackgroundService
{
    private readonly IIndexerProgressNotificationQueue _indexerProgressNotificationQueue;
    private readonly IHubContext<IndexerHub, IIndexerClient> _hubContext;
    private readonly IIndexerProgressState _indexerProgressState;
    private readonly ILogger<IndexerProgressNotificationBackgroundService> _logger;
    /// <summary>
    /// With this window, ten updates for one path inside 250 ms produce a single notification
    /// carrying the last of them.
    /// </summary>
    private static readonly TimeSpan NotificationsWindowsInterval = TimeSpan.FromMilliseconds (250);

    public IndexerProgressNotificationBackgroundService(
        IIndexerProgressNotificationQueue indexerProgressNotificationQueue,
        IHubContext<IndexerHub, IIndexerClient> hubContext,
        IIndexerProgressState indexerProgressState,
        ILogger<IndexerProgressNotificationBackgroundService> logger)
    {
        _indexerProgressNotificationQueue = indexerProgressNotificationQueue;
        _hubContext = hubContext;
        _indexerProgressState = indexerProgressState;
        _logger = logger;
    }

    protected override Task ExecuteAsync(CancellationToken stoppingToken)
    {
        return _indexerProgressNotificationQueue.Queue
            .AsObservable()
            .GroupByUntil(
                indexerInfo => indexerInfo.Path,
                group =>
                {
                    return group
                        .FirstAsync(indexerInfo => indexerInfo.IndexState == CIndexer.Idle);
                })
            .SelectMany(NotifyPerWindow)
            .ToTask(stoppingToken);
    }

    private IObservable<Unit> NotifyPerWindow(IObservable<IndexerProgressInfo> group)
    {
        return group
            .Sample(NotificationsWindowsInterval)
            .Where(indexerInfo => indexerInfo != null)
            .Select(indexerInfo => SafeNotify(indexerInfo).ToObservable())
            .Concat();
    }

    /// <summary>
    /// Exceptions are logged and swallowed here so that one failed send does not fault the
    /// observable and end ExecuteAsync.
    /// </summary>
    private async Task SafeNotify(IndexerProgressInfo indexerProgress)
    {
        try
        {
            await Notify(indexerProgress);
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, $"Exception in: '{nameof(IndexerProgressNotificationBackgroundService)}.{nameof(Notify)}'. " +
                                                          $"{Environment.NewLine}Message: {e.Message}.");
        }
    }

    private async Task Notify(IndexerProgressInfo pathProgress)
    {
        var (path, progress, indexState, discontinuities) = pathProgress;

        // An Idle state clears the stored progress for the path and sends no update to clients.
        if (indexState == CIndexer.Idle)
        {
            _indexerProgressState.Remove(path);
        }
        else
        {
            var progressState = _indexerProgressState.AddOrUpdate(path, progress, indexState, discontinuities);
            // The state returned by AddOrUpdate is what gets sent, so clients see exactly what is
            // stored.
            await GetGroupClients(path).UpdateProgress(progressState);
        }
    }
    
    private IIndexerClient GetGroupClients(string path)
    {
        // The group name is IndexerHub.IndexerProgressPrefix followed by the path; only
        // connections added to that group receive the update.
        return _hubContext.Clients.Group(IndexerHub.IndexerProgressPrefix + path);
    }
}
