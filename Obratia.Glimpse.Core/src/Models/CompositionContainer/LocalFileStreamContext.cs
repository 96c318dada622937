/*
 * Serves a local file to native stream code through read, seek, position and length callbacks. The
 * file is opened read-only at construction while still letting others write to it. The callbacks
 * track their own position in _position rather than asking the FileStream. GetStream wraps the
 * callbacks in a native stream, and Dispose closes the file, after which those streams can no
 * longer read it.
 */
using System;
using System.IO;
using Obratia.Dib;
using SeekOrigin = Obratia.Dib.CStream.SeekOrigin;

namespace Obratia.Glimpse.Core.Models.CompositionContainer;

public class LocalFileStreamContext : IDisposable
{
    private readonly GlimPath _path;

    /// <summary>
    /// The delegates are held in fields so they stay reachable while native streams use them.
    /// </summary>
    private readonly CSwigStream.ReadCallback _readCallback;
    private readonly CSwigStream.SeekCallback _seekCallback;
    private readonly CSwigStream.GetCallback _getPositionCallback;
    private readonly CSwigStream.GetCallback _getLengthCallback;
    private readonly CSwigStream.GetCallback _getAvailableLengthCallback;

    private long _position;

    private readonly FileStream _fileStream;

    /// <summary>
    /// Read from the FileStream on each call, so a file that grows while shared is seen at its new
    /// size.
    /// </summary>
    private long Length => _fileStream.Length;

    public LocalFileStreamContext(GlimPath path)
    {
        _path = path;

        _fileStream = new FileStream(path.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

        _readCallback = NativeRead;
        _seekCallback = NativeSeek;
        _getPositionCallback = NativeGetPosition;
        _getLengthCallback = NativeGetLength;
        _getAvailableLengthCallback = NativeGetAvailableLength;
    }

    /// <summary>
    /// The whole file counts as available, so this matches NativeGetLength.
    /// </summary>
    private long NativeGetAvailableLength()
    {
        return this.Length;
    }

    /// <summary>
    /// Copies up to length bytes into dest and reports the count; at position 90 of a 100-byte
    /// file, a request for 32 bytes is cut to 10. Always returns 0.
    /// </summary>
    private int NativeRead(nint dest, int length, nint bytesRead)
    {
        // Clamp length to what remains in the file
        if (this.Length - _position < length)
        {
            length = (int)(this.Length - _position);
        }

        unsafe
        {
            var outSpan = new Span<byte>(dest.ToPointer(), length);
            _ = _fileStream.Read(outSpan);
        }

        // Advances by the clamped length, keeping _position in step with reads.
        _position += length;

        if (bytesRead != IntPtr.Zero)
        {
            System.Runtime.InteropServices.Marshal.WriteInt32(bytesRead, length);
        }

        return 0;
    }

    /// <summary>
    /// Computes the target position from the origin and throws when the result is negative; a
    /// target past the end is clamped, so seeking to 120 in a 100-byte file leaves _position at
    /// 100.
    /// </summary>
    private int NativeSeek(long offset, SeekOrigin origin, nint positionPtr)
    {
        long newPosition;
        switch (origin)
        {
            case SeekOrigin.Begin:
                newPosition = offset;
                break;
            case SeekOrigin.Current:
                newPosition = _position + offset;
                break;
            case SeekOrigin.End:
                newPosition = this.Length + offset;
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(origin), origin, null);
        }

        // Clamp to valid range
        if (newPosition < 0)
        {
            // seek requested before the beginning of the file
            throw new Exception("Seek out of range");
        }

        if (newPosition > this.Length)
        {
            // but allow to seek past the end
            newPosition = this.Length;
        }

        // Seek underlying stream
        System.IO.SeekOrigin systemSeekOrigin = origin switch
        {
            SeekOrigin.Begin => System.IO.SeekOrigin.Begin,
            SeekOrigin.Current => System.IO.SeekOrigin.Current,
            SeekOrigin.End => System.IO.SeekOrigin.End,
            _ => throw new ArgumentOutOfRangeException(nameof(origin), origin, null)
        };

        _ = _fileStream.Seek(offset, systemSeekOrigin);

        _position = newPosition;

        if (positionPtr != IntPtr.Zero)
        {
            // Reports the new position to the caller when a pointer is given.
            System.Runtime.InteropServices.Marshal.WriteInt64(positionPtr, _position);
        }

        return 0;
    }

    private long NativeGetPosition()
    {
        return _position;
    }

    private long NativeGetLength()
    {
        return this.Length;
    }

    /// <summary>
    /// Every stream returned shares this context's callbacks, file and position.
    /// </summary>
    public CSwigStream GetStream()
    {
        return new CSwigStream(
            null,
            _readCallback,
            _seekCallback,
            _getPositionCallback,
            _getLengthCallback,
            _getAvailableLengthCallback);
    }

    public void Dispose()
    {
        _fileStream.Dispose();
    }
}
