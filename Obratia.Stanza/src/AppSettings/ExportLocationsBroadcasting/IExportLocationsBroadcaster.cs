/*
 * Declares one asynchronous call that publishes a set of export locations along with their update
 * timestamp.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obratia.Stanza.Settings;

namespace Obratia.Stanza.AppSettings.ExportLocationsBroadcasting
{
    public interface IExportLocationsBroadcaster
    {
        Task BroadcastUpdatedExportLocations(DateTime updateTimestamp, IEnumerable<ExportLocation> exportLocations);
    }
}
