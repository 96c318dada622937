/*
 * Runs the worker processes on the main node. Each worker is this program started again with
 * --data-path, --mainUri and --workerUri. Workers are kept in _nodes keyed by URI and begin as
 * Starting. They become Active when the load balancer reports a connection for their URI, and the
 * first such promotion completes the readiness task. When a worker exits it is removed, counted as
 * failed or retired by exit code and disconnected. It is replaced only while fewer than MinCount
 * remain, and Dispose kills every remaining process tree.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.AppSettingsMigrator;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.ManagerModel
{
    /// <summary>
    /// On the main node, runs the local worker processes that open media: copies of this program started
    /// with --mainUri (this server) and --workerUri (a free loopback port). Once the server listens, the
    /// minimum number of workers is started; more are started, up to the maximum, when every running
    /// worker already holds media. The main node connects to each worker's hubs, and a worker counts as
    /// active once that connection stands and the worker has connected back to this node's export hub.
    /// </summary>
    public class NodeProcessManager : IProcessIsolationManager, IDisposable
    {
        /// <summary>
        /// Bookkeeping for one launched worker. State is its only mutable member and moves from
        /// Starting to Active, or to Retired on exit.
        /// </summary>
        private sealed class LocalNode
        {
            public required string Uri { get; init; }
            public required int Port { get; init; }
            public required Process Process { get; init; }
            /// <summary>
            /// Local time, taken when the record is created just after the process starts.
            /// </summary>
            public DateTime StartTime { get; } = DateTime.Now;
            public ProcessState State { get; set; } = ProcessState.Starting;
        }

        private readonly ILogger<NodeProcessManager> _logger;
        private readonly ILoadBalanceNodes _loadBalanceNodes;
        private readonly IServiceProvider _serviceProvider;
        private readonly WorkersSettings _workersSettings;
        private readonly IServer _server;
        /// <summary>
        /// Keyed by worker URI, the same key the load balancer uses for its nodes, so the two sets
        /// can be matched by key.
        /// </summary>
        private readonly ConcurrentDictionary<string, LocalNode> _nodes = new();
        /// <summary>
        /// Completed by the first worker to become active and never reset. Continuations run
        /// asynchronously, so they do not run inside UpdateStates.
        /// </summary>
        private readonly TaskCompletionSource _ready = new(TaskCreationOptions.RunContinuationsAsynchronously);
        /// <summary>
        /// Counts of workers that exited with code 0; this counter and the one below change only
        /// through Interlocked.
        /// </summary>
        private int _retiredWorkers;
        private int _failedWorkers;
        /// <summary>
        /// Set on application stop or in Dispose. Once true, no worker is started and exited
        /// workers are not replaced.
        /// </summary>
        private volatile bool _stopping;

        public NodeProcessManager(ILogger<NodeProcessManager> logger, ILoadBalanceNodes loadBalanceNodes,
            IServiceProvider serviceProvider, WorkersSettings workersSettings, IServer server, IHostApplicationLifetime lifetime)
        {
            _logger = logger;
            _loadBalanceNodes = loadBalanceNodes;
            _serviceProvider = serviceProvider;
            _workersSettings = workersSettings;
            _server = server;
            // Any node added or removed may be a worker that has just connected back, so states
            // are rechecked on both events.
            _loadBalanceNodes.OnNodeAdded += (_, _) => UpdateStates();
            _loadBalanceNodes.OnNodeRemoved += (_, _) => UpdateStates();
            // Workers need the server's listening address for --mainUri, and that address is known
            // only after the application starts.
            lifetime.ApplicationStarted.Register(() =>
            {
                for (var i = 0; i < _workersSettings.MinCount; i++)
                {
                    StartWorker();
                }
            });
            lifetime.ApplicationStopping.Register(() => _stopping = true);
        }

        public Task WaitForReady(int timeout = 30 * 1000)
        {
            // With MaxCount at or below zero no worker can ever start, so there is nothing to wait
            // for. Otherwise the task ends when a worker becomes active or after the timeout
            // (30000 ms by default). It does not fault on timeout, so callers cannot tell the two
            // outcomes apart.
            return _workersSettings.MaxCount <= 0 ? Task.CompletedTask : Task.WhenAny(_ready.Task, Task.Delay(timeout));
        }

        /// <summary>
        /// The least loaded active worker. When every active worker holds media and fewer than the maximum
        /// run, another is started for the next request.
        /// </summary>
        public KeyValuePair<string, ActiveNode> GetNextActiveNode()
        {
            // Sorted by loaded media count, so the first entry is the least loaded. This snapshot
            // is taken before any new worker starts.
            var active = GetActiveLocalNodes().OrderBy(node => node.Value.LoadedMedia.Count).ToArray();
            var starting = _nodes.Values.Any(node => node.State == ProcessState.Starting);
            // Example: with MaxCount 3 and two active workers, where the less loaded one holds one
            // media, nothing is starting and 2 < 3, so a third worker starts. The snapshot still
            // excludes it, so it only serves later calls. With no active worker the result is a
            // default pair whose key is null.
            if (!starting && (active.Length == 0 || active[0].Value.LoadedMedia.Count > 0) && _nodes.Count < _workersSettings.MaxCount)
            {
                StartWorker();
            }

            return active.FirstOrDefault();
        }

        public bool IsChildProcess() => false;

        public IEnumerable<KeyValuePair<string, ActiveNode>> GetConnectedLocalNodes()
        {
            // Keeps only nodes present both in the load balancer's active set and in _nodes. This
            // drops remote nodes and workers that have already exited.
            return _loadBalanceNodes.GetActiveNodes().Where(node => _nodes.ContainsKey(node.Key)).ToArray();
        }

        public IEnumerable<KeyValuePair<string, ActiveNode>> GetActiveLocalNodes()
        {
            // A worker that is connected but still marked Starting is left out.
            return GetConnectedLocalNodes().Where(node => _nodes.TryGetValue(node.Key, out var local) && local.State == ProcessState.Active).ToArray();
        }

        public Stats GetStats()
        {
            // Media lists come from the connected view, so a worker that has not connected yet
            // reports an empty array.
            var connected = GetConnectedLocalNodes().ToDictionary(node => node.Key, node => node.Value);
            return new Stats
            {
                RetiredWorkers = _retiredWorkers,
                FailedWorkers = _failedWorkers,
                Workers = _nodes.Values.Select(node => new WorkerStats
                {
                    Uri = node.Uri,
                    StartTime = node.StartTime,
                    State = node.State,
                    Port = node.Port,
                    ProcessId = node.Process.Id,
                    LoadedMedia = connected.TryGetValue(node.Uri, out var active) ? active.LoadedMedia.ToArray() : Array.Empty<LoadedMedia>()
                }).ToArray(),
                RemoteNodes = _loadBalanceNodes.GetActiveNodes().Where(node => !_nodes.ContainsKey(node.Key)).ToArray()
            };
        }

        public bool IsActiveNode(string uri) => _nodes.TryGetValue(uri, out var node) && node.State == ProcessState.Active;

        private void UpdateStates()
        {
            // Only Starting workers whose URI has a connection id are promoted, so a Retired
            // record is never made active again.
            var connected = _loadBalanceNodes.GetNodesConnectionIds().Keys.ToHashSet();
            foreach (var node in _nodes.Values.Where(node => node.State == ProcessState.Starting && connected.Contains(node.Uri)))
            {
                node.State = ProcessState.Active;
                _logger.LogInformation("Worker {uri} (process {pid}) is active", node.Uri, node.Process.Id);
                // Calls after the first success leave the already completed task unchanged.
                _ready.TrySetResult();
            }
        }

        private void StartWorker()
        {
            if (_stopping)
            {
                return;
            }

            // Without a known listening address a worker could not reach this server, so none is
            // started. A later GetNextActiveNode call or worker exit may try again.
            var mainUri = MainUri();
            if (mainUri == null)
            {
                _logger.LogWarning("No address of this server is known yet; no worker started");
                return;
            }

            // The same port number goes into the worker's URI and into the connector's node entry.
            var port = FreeLoopbackPort();
            var workerUri = $"http://127.0.0.1:{port}";
            var startInfo = new ProcessStartInfo(Environment.ProcessPath!)
            {
                UseShellExecute = false,
                WorkingDirectory = AppContext.BaseDirectory
            };
            // A framework-dependent start (dotnet Obratia.Stanza.dll) names the assembly first.
            if (Path.GetFileNameWithoutExtension(Environment.ProcessPath) == "dotnet")
            {
                startInfo.ArgumentList.Add(typeof(NodeProcessManager).Assembly.Location);
            }

            // ArgumentList passes each value as a separate argument, so paths containing spaces
            // need no quoting.
            foreach (var argument in new[] { "--data-path", StanzaData.Path, "--mainUri", mainUri, "--workerUri", workerUri })
            {
                startInfo.ArgumentList.Add(argument);
            }

            // Exited fires only because EnableRaisingEvents is true.
            var process = new Process { StartInfo = startInfo, EnableRaisingEvents = true };
            process.Exited += (_, _) => WorkerExited(workerUri);
            process.Start();
            var node = new LocalNode { Uri = workerUri, Port = port, Process = process };
            // The worker is recorded as Starting; UpdateStates promotes it once its connection is
            // seen.
            _nodes[workerUri] = node;
            _logger.LogInformation("Started worker {uri} (process {pid})", workerUri, process.Id);

            // The main node opens its own connection to the worker's hubs here.
            _serviceProvider.GetRequiredService<ILoadBalancingConnector>()
                .ConnectWithWorker(new LoadBalanceSettings.Node("127.0.0.1", port, workerUri), true);
        }

        private void WorkerExited(string workerUri)
        {
            // A URI no longer in _nodes has already been handled, so a repeated Exited call does
            // nothing.
            if (!_nodes.TryRemove(workerUri, out var node))
            {
                return;
            }

            // Exit code 0 counts as a retirement, and any other code as a failure.
            var failed = node.Process.ExitCode != 0;
            if (failed)
            {
                Interlocked.Increment(ref _failedWorkers);
            }
            else
            {
                Interlocked.Increment(ref _retiredWorkers);
            }

            node.State = ProcessState.Retired;
            _logger.LogInformation("Worker {uri} exited with code {code}", workerUri, node.Process.ExitCode);
            _serviceProvider.GetRequiredService<ILoadBalancingConnector>().DisconnectWorker(workerUri);

            // Workers started on demand above the minimum are not replaced when they exit.
            if (!_stopping && _nodes.Count < _workersSettings.MinCount)
            {
                StartWorker();
            }
        }

        /// <summary>
        /// An address this server listens on, as a worker on this machine reaches it; plain HTTP first.
        /// </summary>
        private string? MainUri()
        {
            var addresses = _server.Features.Get<IServerAddressesFeature>()?.Addresses ?? Array.Empty<string>();
            // OrderBy on a bool puts false first, so plain HTTP comes before HTTPS. The sort is
            // stable, so the server's own order is kept among equals.
            var address = addresses.OrderBy(a => a.StartsWith("https", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (address == null)
            {
                return null;
            }

            var uri = new UriBuilder(address.Replace("://*", "://127.0.0.1").Replace("://+", "://127.0.0.1"));
            if (uri.Host is "0.0.0.0" or "[::]" or "::" or "localhost")
            {
                uri.Host = "127.0.0.1";
            }

            return uri.Uri.ToString().TrimEnd('/');
        }

        private static int FreeLoopbackPort()
        {
            // Binding to port 0 makes the OS pick an unused port, which is read and then released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // Set first so that the Exited handlers of the killed workers do not start
            // replacements.
            _stopping = true;
            foreach (var node in _nodes.Values)
            {
                try
                {
                    // Kill(true) ends the worker's whole process tree.
                    node.Process.Kill(true);
                }
                catch (Exception)
                {
                    // Already gone.
                }
            }
        }
    }
}
