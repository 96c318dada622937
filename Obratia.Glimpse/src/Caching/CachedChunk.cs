/*
 * Holds one chunk of file data in a pooled byte buffer that a writer fills while readers wait for
 * byte ranges. The writer gets a RentedChunkBuffer from RentBuffer, writes into Buffer and calls
 * Advance to publish bytes. Readers call GetSlice, which blocks until their range is published or
 * the chunk fails. Each rented buffer and slice holds a reference-count handle, so the array goes
 * back to the pool only after Dispose has run and every handle is released.
 */
using System.Buffers;
using System.Reactive.Disposables;
using Microsoft.Extensions.Logging;
using Obratia.Glimpse.Core;
using Obratia.Glimpse.Core.DataAccess;
using Obratia.Glimpse.Core.Diagnostics;

namespace Obratia.Glimpse.Caching;

public sealed class CachedChunk : IDisposable
{
    private readonly ILogger _logger;
    private readonly long _chunk;
    private readonly ArrayPool<byte> _arrayPool;
    private readonly RefCountDisposable _refCountDisposable;
    
    private static readonly TimeSpan OneSecond = TimeSpan.FromSeconds(1);
    
    private readonly byte[] _buffer;
    private readonly PreloadablePath _path;

    // inclusive span units read
    private volatile bool _isFailed;
    /// <summary>
    /// Counts the bytes published from the buffer's start. It is changed only under _lockObject but
    /// read without the lock on the fast path.
    /// </summary>
    private volatile int _available;

    public object Key { get; }

    private readonly object _lockObject = new();
    
    /// <summary>
    /// When Rented is false the chunk was already disposed, so Buffer is empty, Available is 0, and
    /// Advance and Reset do nothing.
    /// </summary>
    public sealed class RentedChunkBuffer : IDisposable
    {
        public bool Rented { get; }

        public byte[] Buffer => Rented ? CachedChunk._buffer : Array.Empty<byte>();

        public int Available => Rented ? CachedChunk._available : 0;

        private CachedChunk CachedChunk { get; }
        private IDisposable Disposable { get; }

        internal RentedChunkBuffer(bool rented, CachedChunk? cachedChunk, IDisposable disposable)
        {
            Rented = rented;
            CachedChunk = cachedChunk!;
            Disposable = disposable;
        }
        
        public void Advance(int bytes)
        {
            if (Rented)
            {
                CachedChunk.Advance(bytes);
            }
        }

        public void Reset()
        {
            if (Rented)
            {
                CachedChunk.Reset();
            }
        }
        
        public void Dispose()
        {
            Disposable.Dispose();
        }
    }

    public CachedChunk(ILogger logger, PreloadablePath path, long chunk, ArrayPool<byte> arrayPool, int bufferLength, object key)
    {
        // Runs once Dispose has been called and every handle from GetDisposable has been released.
        _refCountDisposable = new RefCountDisposable(Disposable.Create(this, a =>
        {
            a.FailAndReturnBuffer();
        }));
        _logger = logger;
        _path = path;
        _chunk = chunk;
        _arrayPool = arrayPool;
        Key = key;
        
        _buffer = arrayPool.Rent(bufferLength);
    }

    public RentedChunkBuffer RentBuffer()
    {
        // The handle is taken before IsDisposed is checked, so if the check passes, the buffer
        // stays out of the pool for as long as the result lives.
        var cacheDispose = _refCountDisposable.GetDisposable();
        
        if (_refCountDisposable.IsDisposed)
        {
            return new RentedChunkBuffer(false, null, cacheDispose);
        }

        return new RentedChunkBuffer(true, this, cacheDispose);
    }
    
    private void Advance(int bytes)
    {
        // Potential other readers, only matters towards head.
        lock (_lockObject)
        {
            _available += bytes;
            // Wakes readers blocked in TryGetSlice so they re-check their range.
            Monitor.PulseAll(_lockObject);
        }
    }

    private void Reset()
    {
        // Potential other readers, only matters towards head.
        lock (_lockObject)
        {
            _available = 0;
            Monitor.PulseAll(_lockObject);
        }
    }

    public ChunkSlice GetSlice(int start, int length)
    {
        var cacheDispose = _refCountDisposable.GetDisposable();

        try
        {
            return TryGetSlice(start, length, cacheDispose);
        }
        catch (Exception )
        {
            // On success the slice owns the handle; if building it throws, the handle is released
            // here.
            cacheDispose.Dispose();
            throw;
        }
    }

    private ChunkSlice TryGetSlice(int start, int length, IDisposable disposable)
    {
        if (_refCountDisposable.IsDisposed)
        {
            return ChunkSlice.FailedSlice(disposable);
        }
        
        if (start + length <= _available)
        {
            return ChunkSlice.SuccessSlice(_buffer.AsSpan(start, length), disposable);
        }
        else
        {
            lock (_lockObject)
            {
                // Here until we do have the data.
                var timestamp = Timestamp.Current;
                
                // For example, with start 100, length 50 and 120 available, 150 > 120, so it waits
                // until Advance(40) brings the count to 160. Wait releases the lock and has no
                // timeout; only a PulseAll wakes it.
                while (start + length > _available)
                {
                    if (_isFailed)
                    {
                        return ChunkSlice.FailedSlice(disposable);
                    }

                    Monitor.Wait(_lockObject);
                }
                
                if (timestamp.Elapsed > OneSecond)
                {
                    _logger.LogDebug("Long wait for {Path} data, elapsed: {Elapsed}, chunk: {Chunk} ",
                        _path.Path, timestamp.Elapsed, _chunk);
                }
            }
            
            return ChunkSlice.SuccessSlice(_buffer.AsSpan(start, length), disposable);
        }
    }
    
    public void Dispose()
    {
        _refCountDisposable.Dispose();

        lock (_lockObject)
        {
            // Blocked readers then return a failed slice instead of waiting. The buffer stays out
            // of the pool until their handles are released.
            _isFailed = true;
            Monitor.PulseAll(_lockObject);
        }
    }
    
    private void FailAndReturnBuffer()
    {
        lock (_lockObject)
        {
            _isFailed = true;
            _arrayPool.Return(_buffer, false);

            Monitor.PulseAll(_lockObject);
        }
    }
}
