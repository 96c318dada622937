using System;

namespace Obratia.Glimpse.Core.DataAccess
{
    /// <summary>
    /// Stores the information about the data that were read from cache by <see cref="DataAccessRequest"/>.
    /// </summary>
    public readonly ref struct ChunkSlice
    {
        private readonly bool _success;
        /// <summary>
        /// Dispose forwards to this unconditionally, including for a failed slice, so every slice
        /// must be disposed.
        /// </summary>
        private readonly IDisposable _disposable;
        /// <summary>
        /// Copy out with CopyTo before Dispose, because Dispose releases the lock used to read this
        /// data.
        /// </summary>
        private readonly ReadOnlySpan<byte> _slice;

        /// <summary>
        /// Indicates wether the <see cref="ChunkSlice"/> contains the requested data 
        /// </summary>
        public bool Success => _success;

        /// <summary>
        /// Gets the count of bytes stored in the <see cref="ChunkSlice"/> 
        /// </summary>
        public int Length => _slice.Length;

        private ChunkSlice(bool success, ReadOnlySpan<byte> slice, IDisposable disposable)
        {
            _success = success;
            _slice = slice;
            _disposable = disposable;
        }

        /// <summary>
        /// Copies cached bytes to the destination buffer.
        /// </summary>
        /// <param name="destination">destination buffer to copy data into.</param>
        public void CopyTo(Span<byte> destination) => _slice.CopyTo(destination);

        /// <summary>
        /// Releases the lock of the <see cref="MemoryCacheReader"/> used to read data from cache.
        /// </summary>
        public void Dispose() => _disposable.Dispose();

        public static ChunkSlice SuccessSlice(ReadOnlySpan<byte> slice, IDisposable disposable)
        {
            return new ChunkSlice(true, slice, disposable);
        }

        /// <summary>
        /// A failed slice has Length 0 but still carries the disposable that must be released.
        /// </summary>
        public static ChunkSlice FailedSlice(IDisposable disposable)
        {
            return new ChunkSlice(false, ReadOnlySpan<byte>.Empty, disposable);
        }
    }
}
