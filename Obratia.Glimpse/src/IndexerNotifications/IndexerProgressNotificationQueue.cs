/*
 * Buffers indexer progress items in an unbounded BufferBlock that producers post to and a consumer
 * reads through Queue. ClearProgress posts an Idle item with progress -1 and no discontinuities,
 * which the notification service treats as removal of that path's state.
 */
using System.Threading.Tasks.Dataflow;
using Obratia.Dib;
using Obratia.Glimpse.Core.IndexerNotifications;
using Obratia.Glimpse.Core.Models;

namespace Obratia.Glimpse.IndexerNotifications;

public class IndexerProgressNotificationQueue : IIndexerProgressNotificationQueue
{
    private readonly BufferBlock<IndexerProgressInfo> _queue = new ();

    public ISourceBlock<IndexerProgressInfo> Queue => _queue;

    public double ClearProgressValue => -1;

    public void Enqueue(IndexerProgressInfo indexerProgressInfo)
    {
        _queue.Post(indexerProgressInfo);
    }

    public void ClearProgress(string path)
    {
        Enqueue(new IndexerProgressInfo(path, ClearProgressValue, CIndexer.Idle, Array.Empty<Discontinuity>()));
    }
}
