/*
 * Classifies a location as disk, network, cloud or folder, stored as a byte.
 */
namespace Obratia.Glimpse.Locations
{
    public enum LocationType : byte
    {
        HardDisk = 0,
        Network = 1,
        Cloud = 2,
        Folder = 3
    }
}
