/*
 * Implements the process-isolation contract from inside a worker process, which owns no nodes and
 * reports only itself. Its own URI comes from the "workerUri" setting, and construction starts a
 * watchdog that ties the process lifetime to the manager hub connection found on the first active
 * node. The process exits with code 0 when that connection closes or the hub sends Disconnect
 * naming this worker. It exits with code 1 on an unexpected disconnection, on any watchdog
 * exception, or when no Connected state is seen for 30 seconds.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Obratia.Stanza.ManagerModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Obratia.Stanza.ManagerModel
{
    public class WorkerProcessManager : IProcessIsolationManager
    {
        private readonly ILogger<WorkerProcessManager> _logger;
        private readonly ILoadBalanceNodes _loadBalanceNodes;
        private readonly Task _watchdog;
        private readonly string _uri;
        /// <summary>
        /// Longest stretch the watchdog tolerates without observing a Connected state before
        /// exiting.
        /// </summary>
        private readonly TimeSpan MaxConnectionTimeout = TimeSpan.FromSeconds(30);
        private TimeSpan CheckInterval = TimeSpan.FromSeconds(5);

        #region Constructors

        public WorkerProcessManager(ILogger<WorkerProcessManager> logger, ILoadBalanceNodes loadBalanceNodes, IConfiguration configuration)
        {
            _logger = logger;
            _loadBalanceNodes = loadBalanceNodes;
            _uri = configuration.GetValue<string>("workerUri");
            // The task starts here and is never awaited; its own catch handles failures by exiting
            // the process.
            _watchdog = WatchdogTask();
        }

        #endregion

        public Uri GetSelfUri()
        {
            return new Uri(_uri);
        }

        public KeyValuePair<string, ActiveNode> GetNextActiveNode()
        {
            // Picks the entry keyed by this worker's own URI, or a default pair with a null key
            // when it is not among the active nodes.
            return _loadBalanceNodes.GetActiveNodes().FirstOrDefault(node => node.Key == _uri);
        }

        public bool IsChildProcess()
        {
            return true;
        }

        /// <summary>
        /// A worker is ready as soon as it runs: it starts no nodes of its own.
        /// </summary>
        public Task WaitForReady(int timeout = 30 * 1000)
        {
            // Completes at once; the timeout argument is not consulted.
            return Task.CompletedTask;
        }

        private async Task WatchdogTask()
        {
            try
            {
                await Watchdog();
            }
            catch (Exception ex)
            {
                _logger.LogCritical(ex, "Terminating worker process {pid}", Environment.ProcessId);
                Environment.Exit(1);
            }
        }

        private async Task Watchdog()
        {
            var sw = new Stopwatch();
            sw.Start();
            HubConnection connection = null;
            while (sw.Elapsed < MaxConnectionTimeout)
            {
                if (connection == null)
                {
                    // Until a connected hub is found, only the first active node is polled, once
                    // per second.
                    var firstNode = _loadBalanceNodes.GetActiveNodes()?.FirstOrDefault();
                    var connectionActive = firstNode?.Value?.ManagerHubConnection?.State == HubConnectionState.Connected;
                    if (connectionActive is true)
                    {
                        connection = firstNode?.Value?.ManagerHubConnection;
                        // Handlers are attached once, when the connection is first captured,
                        // because connection stays non-null afterwards.
                        connection.Closed += _ =>
                        {
                            _logger.LogDebug("Worker {pid} normal exit after connection closed", Environment.ProcessId);
                            Environment.Exit(0);
                            return null;
                        };
                        connection.On<string>("Disconnect", host =>
                        {
                            // Disconnect carries a host URI; only an exact match with this
                            // worker's URI ends the process.
                            if (host == _uri)
                            {
                                _logger.LogDebug("Worker {pid} normal exit after hub disconnect", Environment.ProcessId);
                                Environment.Exit(0);
                            }
                        });
                    }
                    else
                    {
                        await Task.Delay(1000);
                    }
                }
                else if (connection.State == HubConnectionState.Connected)
                {
                    await Task.Delay(CheckInterval);
                    // Restarting after each healthy check makes the 30-second limit count from the
                    // last time the connection was seen Connected.
                    sw.Restart();
                }
                else
                {
                    if (connection.State == HubConnectionState.Disconnected)
                    {
                        _logger.LogWarning("Worker {pid} unexpected disconnection", Environment.ProcessId);
                        Environment.Exit(1);   
                    }
                    // Transitional states such as Connecting or Reconnecting are polled every
                    // second, while the outer loop still bounds them by the timeout.
                    _logger.LogDebug("Worker {pid} connection state {state}", Environment.ProcessId, connection.State);
                    await Task.Delay(1000);
                }
            }
            _logger.LogWarning("Stopping worker {pid} due to connection timeout", Environment.ProcessId);
            Environment.Exit(1);
        }

        public IEnumerable<KeyValuePair<string, ActiveNode>> GetConnectedLocalNodes()
        {
            return Enumerable.Empty<KeyValuePair<string, ActiveNode>>();
        }

        public IEnumerable<KeyValuePair<string, ActiveNode>> GetActiveLocalNodes()
        {
            return Enumerable.Empty<KeyValuePair<string, ActiveNode>>();
        }

        public Stats GetStats()
        {
            return new Stats();
        }

        public bool IsActiveNode(string uri)
        {
            return uri == _uri;
        }
    }
}
