/*
 * Tells whether a file-system entry is a directory or a file.
 */
namespace Obratia.Glimpse.SignalR
{
    public enum FileSystemInfoType
    {
        Directory,
        File
    }
}
