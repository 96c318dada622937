/*
 * Declares the client call that delivers a location status update.
 */
using System.Threading.Tasks;
using Obratia.Glimpse.Locations;

namespace Obratia.Glimpse.SignalR
{
    public interface IFileBrowserClient
    {
        Task LocationStatusUpdate(LocationStatus locationStatus);
    }
}
