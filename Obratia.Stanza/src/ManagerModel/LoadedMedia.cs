/*
 * Holds a media path with its open flag and device and cache numbers.
 */
namespace Obratia.Stanza.ManagerModel;

public struct LoadedMedia
{
    public string Path { get; set; }
    public bool Open { get; set; }
    public int Device { get; set; }
    public int Cache { get; set; }

}
