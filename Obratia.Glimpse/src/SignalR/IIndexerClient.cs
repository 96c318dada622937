/*
 * Declares the client call that delivers an indexer progress update.
 */
using System.Threading.Tasks;
using Obratia.Glimpse.IndexerNotifications;

namespace Obratia.Glimpse.SignalR
{
    public interface IIndexerClient
    {
        Task UpdateProgress(ProgressState progressState);
    }
}
