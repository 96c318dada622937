/*
 * Declares byte-level data access keyed by PreloadablePath: existence checks, context streams,
 * cached or uncached range reads returning ChunkSlice, cancellable preloading of one or many
 * sample ranges, and whole-file load and asynchronous unload, where UnloadFile alone takes a plain
 * string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obratia.Glimpse.Core.DataAccess;

public interface IDataAccessFacade
{
    ContainerStreamContextModel GetContextStream(PreloadablePath path);
    bool Exists(PreloadablePath path);
    ChunkSlice RequestData(PreloadablePath path, long position, long length);

    ChunkSlice RequestUncachedData(PreloadablePath path, long position, long length);

    void Preload(PreloadablePath path, IEnumerable<SampleRange> ranges, CancellationToken cancellationToken);

    void Preload(PreloadablePath path, SampleRange range, CancellationToken cancellationToken);

    Task UnloadFile(string path);

    Task<byte[]> LoadFile(PreloadablePath path);
}
