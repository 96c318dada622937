/*
 * Immutable record pairing a physical path with whether it is currently reachable.
 */
namespace Obratia.Glimpse.Locations;

public record LocationStatus(string PhysicalPath, bool IsOnline);
