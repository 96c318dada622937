/*
 * Declares one asynchronous call that publishes wrapped location aliases together with their
 * update timestamp.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obratia.Glimpse.Locations.Aliases;

namespace Obratia.Stanza.ManagerModel
{
    public interface ILocationAliasesBroadcaster
    {
        Task BroadcastUpdatedLocationAliases(DateTime updateTimestamp, IEnumerable<AliasWrapper> aliases);
    }
}
