/*
 * Sends updated location aliases, stamped with the update time, to every client connected to the
 * manager hub.
 */
using Microsoft.AspNetCore.SignalR;
using Obratia.Glimpse.Locations.Aliases;
using Obratia.Stanza.SignalR;

namespace Obratia.Stanza.ManagerModel
{
    public class LocationAliasesBroadcaster : ILocationAliasesBroadcaster
    {
        private readonly IHubContext<ManagerHub, IManagerClient> _hubContext;

        public LocationAliasesBroadcaster(IHubContext<ManagerHub, IManagerClient> hubContext)
        {
            _hubContext = hubContext;
        }
        public async Task BroadcastUpdatedLocationAliases(DateTime updateTimestamp, IEnumerable<AliasWrapper>? aliases)
        {
            // A null alias list is passed through to clients unchanged instead of being replaced
            // with an empty one.
            await _hubContext.Clients.All.UpdateLocationAliases(updateTimestamp, aliases);
        }
    }
}
