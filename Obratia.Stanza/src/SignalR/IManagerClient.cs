/*
 * Declares the SignalR messages sent to manager clients about loaded media, both local and remote
 * by host, host connections, media statistics, session stats, and updated aliases, export
 * locations and worker nodes.
 */
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.ManagerModel;
using Obratia.Stanza.Sessions;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.SignalR;

public interface IManagerClient
{
    Task AddMedia(LoadedMedia media);

    Task RemoveMedia(string path);

    Task AddRemoteMedia(string host, LoadedMedia media);

    Task RemoveRemoteMedia(string host, string path);

    Task Connect(string host);

    Task Disconnect(string host);

    Task UpdateStatistics(LoadedMedia media);

    Task UpdateSessionStats(SessionStat sessionStats);

    Task UnloadFileFromWorker(string filePath);

    /// <summary>
    /// Alias and export location updates each carry a DateTime timestamp alongside the list of
    /// entries.
    /// </summary>
    Task UpdateLocationAliases(DateTime updateTimestamp, IEnumerable<AliasWrapper> aliases);

    Task UpdateExportLocations(DateTime updateTimestamp, IEnumerable<ExportLocation> exportLocations);

    Task UpdateActiveWorkerNodes(LoadBalanceStats workers);

}
