/*
 * Exposes indexer progress as a Dataflow source block fed by Enqueue, with progress cleared per
 * path.
 */
using System.Threading.Tasks.Dataflow;

namespace Obratia.Glimpse.Core.IndexerNotifications;

public interface IIndexerProgressNotificationQueue
{
	double ClearProgressValue { get; }

	ISourceBlock<IndexerProgressInfo> Queue { get; }

	void Enqueue(IndexerProgressInfo indexerProgressInfo);

	void ClearProgress(string path);
}
