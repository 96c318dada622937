/*
 * Immutable description of a browsable place, built either directly or from a DriveInfo whose
 * drive type is reduced to three location kinds.
 */
using System.IO;

namespace Obratia.Glimpse.Locations;

public class Location
{
    public string Name { get; }
    public string PhysicalPath { get; }
    public LocationType LocationType { get; }

    public Location(string name, LocationType locationType, string physicalPath)
    {
        Name = name;
        LocationType = locationType;
        PhysicalPath = physicalPath;
    }

    public static Location FromDriveInfo(DriveInfo driveInfo)
    {
        var name = driveInfo.Name;
        LocationType locationType;
        // Fixed disks map to HardDisk and network drives to Network. Every other drive type, such
        // as removable or optical, falls back to Folder.
        switch (driveInfo.DriveType)
        {
            case DriveType.Fixed:
                locationType = LocationType.HardDisk;
                break;
            case DriveType.Network:
                locationType = LocationType.Network;
                break;
            default:
                locationType = LocationType.Folder;
                break;
        }

        return new Location(name, locationType, driveInfo.RootDirectory.Name);
    }
}
