/*
 * Declares a disk cache of file portions keyed by a path and a byte position, where chunks can be
 * written, loaded into a caller's buffer, checked for, or dropped for a whole file.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Obratia.Glimpse.Caching
{
    /// <summary>
    /// Cache service to store portions of a file on disk.
    /// </summary>
    public interface IDiskCache
    {
        public Task WriteChunk(string path, long position, byte[] buffer, CancellationToken cancellationToken = default);

        Task<bool> TryLoadChunk(
            string path,
            long position,
            byte[] buffer,
            CancellationToken cancellationToken = default
        );

        Task<bool> ContainsChunk(string path, long position, CancellationToken cancellationToken = default);

        Task UnloadFile(string path);
    }
}
