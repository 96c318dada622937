/*
 * Tracks worker nodes by redirect URI, holding each node's hub connections, export connection ID,
 * job limit and loaded media, and broadcasts changes to all manager clients over SignalR. Every
 * read and write of the node dictionary locks on the dictionary itself, and readers get copies. A
 * node counts as active only once it has a non-blank export connection ID. Removing a node or
 * changing its connection ID pushes the active host list into a reactive pipeline that sends
 * worker stats to clients, and also raises OnNodeAdded or OnNodeRemoved for local listeners.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR;
using Node = Obratia.Stanza.Settings.LoadBalanceSettings.Node;

namespace Obratia.Stanza.ManagerModel
{
    public class LoadBalanceNodes : ILoadBalanceNodes
    {
        private readonly IHubContext<ManagerHub, IManagerClient> _hubContext;
        private readonly LoadBalanceSettings _loadBalanceSettings;
        private readonly ILogger<LoadBalanceNodes> _logger;
        /// <summary>
        /// Keyed by redirect URI; the dictionary also serves as the lock object for every access in
        /// this class.
        /// </summary>
        private readonly Dictionary<string, ActiveNode> _activeNodes = new();
        /// <summary>
        /// Receives the list of connected hosts whenever a node is removed or its connection ID
        /// changes.
        /// </summary>
        private readonly Subject<IEnumerable<string>> _activeNodesHostsList = new();
        private  readonly IDisposable _activeNodesChanges;

        /// <summary>
        /// Raised by AddOrOverrideNode and again on a connection-ID change, so listeners may see it
        /// twice for one node.
        /// </summary>
        public event EventHandler OnNodeAdded;
        public event EventHandler OnNodeRemoved;

        public LoadBalanceNodes(IHubContext<ManagerHub, IManagerClient> hubContext,
                                LoadBalanceSettings loadBalanceSettings,
                                ILogger<LoadBalanceNodes> logger)
        {
            _hubContext = hubContext;
            _loadBalanceSettings = loadBalanceSettings;
            _logger = logger;
            // Scan copies each emitted host sequence into a new List, so later stages hold a
            // materialized snapshot. Select then sends stats for that list, and the bare Subscribe
            // is what makes the operators run.
            _activeNodesChanges = _activeNodesHostsList
                .Scan(new List<string>(), (_, newList) => new List<string>(newList))
                .DistinctUntilChanged()
                .Select(activeNodes =>
                {
                    UpdateWorkersStats(activeNodes.ToArray());
                    return activeNodes;
                })
                .Subscribe();
        }

        /// <summary>
        /// The lock covers copying the dictionary. Callers get a copy and may touch it
        /// outside the lock.
        /// </summary>
        public Dictionary<string, ActiveNode> GetActiveNodes()
        {
            lock (_activeNodes)
            {
                return new Dictionary<string, ActiveNode>(_activeNodes);
            }
        }

        public Dictionary<string, string> GetNodesConnectionIds()
        {
            // Only nodes with a non-blank connection ID appear, mapped from redirect URI to that
            // ID.
            return GetNodesWithConnectionId().ToDictionary(x => x.Key, y => y.Value.ExportHubWorkerConnectionId);
        }

        public async Task RemoveNode(string redirectUri)
        {
            bool success;
            lock (_activeNodes)
            {
                // Remove returns false for an unknown URI, and then no broadcast or event follows.
                success = _activeNodes.Remove(redirectUri);
            }

            if (success)
            {
                _logger.LogDebug("Node {host} has been removed.", redirectUri);
                // Stats are pushed first, then clients are told to disconnect from the host, then
                // local listeners are notified.
                UpdateActiveNodesDictionary();
                await _hubContext.Clients.All.Disconnect(redirectUri);
                OnNodeRemoved?.Invoke(this, EventArgs.Empty);
            }
        }

        public async Task AddOrOverrideNode(string redirectUri,
                                            HubConnection managerHubConnection,
                                            HubConnection exportHubConnection,
                                            bool isLocalWorker)
        {

            lock (_activeNodes)
            {
                // An existing entry for the same URI is replaced by a new ActiveNode object rather
                // than updated.
                _activeNodes[redirectUri] = new ActiveNode(managerHubConnection, exportHubConnection);
            }

            // The worker handshake is sent only when the export connection is already connected;
            // otherwise this step is skipped and nothing here retries it.
            if (exportHubConnection.State is HubConnectionState.Connected)
            {
                await exportHubConnection.SendAsync("ConnectWithWorker");
            }
            
            _logger.LogDebug("Node {host} has been added.", redirectUri);
          
            // Local workers are not announced to clients with Connect, but OnNodeAdded is raised
            // in both cases.
            if (!isLocalWorker)
            {
                await _hubContext.Clients.All.Connect(redirectUri);
            }
            OnNodeAdded?.Invoke(this, EventArgs.Empty);
        }

        public void UpdateNodeMaxConcurrentJobs(string redirectUri, int maxConcurrentJobs)
        {
            lock (_activeNodes)
            {
                if (_activeNodes.TryGetValue(redirectUri, out var node))
                {
                    node.MaxConcurrentJobs = maxConcurrentJobs;
                    _logger.LogDebug("Updated node {host} MaxConcurrentJobs to {maxConcurrentJobs}.", redirectUri, maxConcurrentJobs);
                }
            }
        }

        public void UpdateNodeConnectionId(string redirectUri, string connectionId)
        {
            string currentConnectionId;
            lock (_activeNodes)
            {
                // The indexer throws KeyNotFoundException if the URI was never added or has been
                // removed.
                currentConnectionId = _activeNodes[redirectUri].ExportHubWorkerConnectionId;
                _activeNodes[redirectUri].ExportHubWorkerConnectionId = connectionId;
            }

            // Repeating the same ID changes nothing observable: setting "abc" twice logs,
            // broadcasts and raises OnNodeAdded only on the first call.
            if (connectionId != currentConnectionId)
            {
                _logger.LogInformation("Node {host} ready with connectionId: {id}.", redirectUri, connectionId);
                UpdateActiveNodesDictionary();
                OnNodeAdded?.Invoke(this, EventArgs.Empty);
            }
        }

        public void AddNodeLoadedMedia(string redirectUri, LoadedMedia loadedMedia, bool isLocalWorker)
        {
            lock (_activeNodes)
            {
                // Throws KeyNotFoundException for an unknown URI before any client is told.
                _activeNodes[redirectUri].LoadedMedia.Add(loadedMedia);
            }
            // Local media goes out as AddMedia, and remote media as AddRemoteMedia tagged with the
            // node URI.
            if (isLocalWorker)
            {
                _hubContext.Clients.All.AddMedia(loadedMedia);
            }
            else
            {
                _hubContext.Clients.All.AddRemoteMedia(redirectUri, loadedMedia);
            }
        }

        public void RemoveNodeLoadedMedia(string redirectUri, string path, string host, bool isLocalWorker)
        {
            lock (_activeNodes)
            {
                // Every entry with a matching path is removed at once, and the client message is
                // sent even if nothing matched.
                _activeNodes[redirectUri].LoadedMedia.RemoveAll(l => l.Path == path);
            }
            if (isLocalWorker)
            {
                _hubContext.Clients.All.RemoveMedia(path);
            }
            else
            {
                _hubContext.Clients.All.RemoveRemoteMedia(redirectUri, path);
            }
        }

        public LoadBalanceStats GetWorkersStats()
        {
            // For example, declared [a, b, c] and connected [a, x] give active [a], because
            // connected nodes not declared in settings are left out.
            var declaredWorkersHosts = _loadBalanceSettings.WorkersNodes.Select(x => x.RedirectUri).ToArray();
            var workerNodesWithConnectionIds = GetNodesWithConnectionId().Keys.ToArray();
            var activeWorkersHosts = workerNodesWithConnectionIds.Intersect(declaredWorkersHosts).ToArray();
            return new LoadBalanceStats(activeWorkersHosts, declaredWorkersHosts);
        }

        /// <summary>
        /// Updates the load balancer active nodes and worker stats.
        /// </summary>
        private void UpdateActiveNodesDictionary()
        {
            // Only hosts with a connection ID are emitted, so the pipeline sees the connected set,
            // not every registered node.
            var currentActiveNodes = GetNodesWithConnectionId().Select(x => x.Key);
            _activeNodesHostsList.OnNext(currentActiveNodes);
        }

        /// <summary>
        /// Gets the activeNodes dict with only nodes that have a connectionId
        /// </summary>
        /// <returns>activeNodes dict</returns>
        private Dictionary<string, ActiveNode> GetNodesWithConnectionId()
        {
            lock (_activeNodes)
            {
                return _activeNodes.Where(x => !string.IsNullOrWhiteSpace(x.Value.ExportHubWorkerConnectionId)).ToDictionary(x => x.Key, y => y.Value);
            }
        }

        /// <summary>
        /// Broadcasts load balancer workers stats to all connected clients
        /// </summary>
        private async Task UpdateWorkersStats(string[] activeNodes)
        {
            var declaredWorkersHosts = _loadBalanceSettings.WorkersNodes.Select(x => x.RedirectUri).ToArray();
            // Same intersection as GetWorkersStats, but over the host list supplied by the
            // pipeline instead of a fresh read of the dictionary.
            var activeWorkersHosts = activeNodes.Intersect(declaredWorkersHosts).ToArray();
            var loadBalanceStats = new LoadBalanceStats(activeWorkersHosts, declaredWorkersHosts);
            await _hubContext.Clients.All.UpdateActiveWorkerNodes(loadBalanceStats);
        }

        /// <summary>
        /// Disposes the active nodes subscription.
        /// </summary>
        public void Dispose()
        {
            _activeNodesChanges.Dispose();
        }
    }

    /// <summary>
    /// Pairs the hosts that are both declared and connected with every host declared in settings.
    /// </summary>
    public class LoadBalanceStats
    {
        public string[] ActiveWorkers { get; set; }
        public string[] DeclaredWorkers { get; set; }

        public LoadBalanceStats(string[] activeWorkers, string[] declaredWorkers)
        {
            ActiveWorkers = activeWorkers;
            DeclaredWorkers = declaredWorkers;
        }
    }
}
