using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Obratia.Stanza.LongRunningOperations.Operations;

namespace Obratia.Stanza.ManagerModel;

/// <summary>
/// Active worker nodes keyed by redirect URI, each with its hub connections, connection ID, job
/// limit and loaded media.
/// </summary>
public interface ILoadBalanceNodes
{
    /// <summary>
    /// Gets a copy of the nodes dictionary.
    /// </summary>
    Dictionary<string, ActiveNode> GetActiveNodes();

    /// <summary>
    /// Removes ActiveNode from the dictionary.
    /// </summary>
    Task RemoveNode(string redirectUri);

    /// <summary>
    /// Adds an ActiveNode object for worker node, if exists - replaces.
    /// </summary>
    Task AddOrOverrideNode(string redirectUri, HubConnection managerHubConnection, HubConnection exportHubConnection, bool isLocalWorker);

    /// <summary>
    /// Entries are identified by redirect URI.
    /// </summary>
    void UpdateNodeConnectionId(string redirectUri, string connectionId);

    void UpdateNodeMaxConcurrentJobs(string redirectUri, int maxConcurrentJobs);

    /// <summary>
    /// The isLocalWorker flag is passed through for media added on the local worker.
    /// </summary>
    void AddNodeLoadedMedia(string redirectUri, LoadedMedia loadedMedia, bool isLocalWorker);

    void RemoveNodeLoadedMedia(string redirectUri, string path, string host, bool isLocalWorker);

    LoadBalanceStats GetWorkersStats();

    Dictionary<string, string> GetNodesConnectionIds();

    event EventHandler OnNodeAdded;

    event EventHandler OnNodeRemoved;
}
