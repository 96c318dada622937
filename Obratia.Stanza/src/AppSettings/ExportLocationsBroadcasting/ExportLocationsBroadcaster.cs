/*
 * Pushes a new set of export locations, with the time of the update, to every client connected to
 * the manager hub.
 */
using Microsoft.AspNetCore.SignalR;
using Obratia.Stanza.Settings;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.AppSettings.ExportLocationsBroadcasting
{
    public class ExportLocationsBroadcaster : IExportLocationsBroadcaster
    {
        private readonly IHubContext<ManagerHub, IManagerClient> _hubContext;

        public ExportLocationsBroadcaster(IHubContext<ManagerHub, IManagerClient> hubContext)
        {
            _hubContext = hubContext;
        }
        
        public async Task BroadcastUpdatedExportLocations(DateTime updateTimestamp, IEnumerable<ExportLocation> exportLocations)
        {
            // Every connected client receives the same timestamp and list; no group or user
            // filtering is applied.
            await _hubContext.Clients.All.UpdateExportLocations(updateTimestamp, exportLocations);
        }
    }
}
