/*
 * Reports a location's status, either as a LocationStatus or as a physical path with an online
 * flag.
 */
namespace Obratia.Glimpse.Locations
{
    public interface ILocationStatusNotifier
    {
        void UpdateLocationStatus(LocationStatus locationStatus);
        void UpdateLocationStatus(string physicalPath, bool isOnline);
    }
}
