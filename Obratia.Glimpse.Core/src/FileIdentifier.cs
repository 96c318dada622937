/*
 * A value record pairing a file path with an Open flag, equal when both fields match.
 */
namespace Obratia.Glimpse.Core
{
    public record struct FileIdentifier(string Path, bool Open)
    {
    }
}
