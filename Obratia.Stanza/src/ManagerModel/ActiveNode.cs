/*
 * Holds per-node state: two SignalR hub connections fixed at construction, an export connection
 * id, a job limit and the loaded media.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.SignalR.Client;

namespace Obratia.Stanza.ManagerModel
{
    public class ActiveNode
    {
        public readonly HubConnection ManagerHubConnection;
        public readonly HubConnection ExportHubConnection;
        public string ExportHubWorkerConnectionId;

        /// <summary>
        /// Starts at one job at a time until set otherwise.
        /// </summary>
        public int MaxConcurrentJobs { get; set; } = 1;

        public List<LoadedMedia> LoadedMedia { get; set; }

        public ActiveNode(HubConnection managerHubConnection, HubConnection exportHubConnection)
        {
            // Starts empty, so the list is never null right after construction.
            LoadedMedia = new List<LoadedMedia>();
            ManagerHubConnection = managerHubConnection;
            ExportHubConnection = exportHubConnection;
        }
    }
}
