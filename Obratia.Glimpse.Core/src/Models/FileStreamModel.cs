/*
 * Adapts a native push-style writer to a pull-style, read-only Stream: NativeWrite publishes a
 * native buffer and blocks until readers have copied all of it through Read or ReadRef. Both sides
 * share _data, _dataLength and _consumed under lock(this) and wake each other with
 * Monitor.PulseAll. Close sets _data to -1, which makes pending and later reads return 0 and makes
 * writes report success without copying. Position counts bytes that readers have fully taken;
 * Length, Seek and SetLength do nothing useful because the stream cannot seek.
 */
using System.Runtime.InteropServices;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.Models;

public class FileStreamModel : Stream
{
    /// <summary>
    /// IntPtr.Zero means no chunk is pending; -1 means the stream is closed.
    /// </summary>
    private nint _data = IntPtr.Zero;
    private int _dataLength;
    private int _consumed;
    private long _position;
    private readonly CancellationToken _cancellationToken;
    private readonly Action? _writeAction;

    public FileStreamModel(CancellationToken cancellationToken, Action? writeAction = null)
    {
        _cancellationToken = cancellationToken;
        _writeAction = writeAction;
    }

    public override long Position { get => _position; set => _position = value; }

    public long GetPosition()
    {
        return Position;
    }

    public override long Length => 0;
    public override bool CanWrite => false;

    public override bool CanSeek => false;

    public override bool CanRead => true;

    public override void Flush()
    {
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        if(_cancellationToken.IsCancellationRequested)
            return 0;

        return ReadRef(ref buffer, offset, count);
    }

    /// <summary>
    /// Blocks until a chunk is pending or the stream is closed. A null buffer is replaced by a new
    /// array sized to the whole pending chunk. Example: a 1000-byte chunk read with count 400
    /// yields 400, 400 and 200 bytes, and the last read clears _data so the blocked writer can
    /// return.
    /// </summary>
    public int ReadRef(ref byte[] buffer, int offset, int count)
    {
        lock(this)
        {
            while(_data == IntPtr.Zero)
            {
                Monitor.Wait(this);
            }
            if(_data == -1)
            {
                return 0;
            }

            if(buffer == null)
            {
                buffer = new byte[_dataLength];
                count = _dataLength;
            }

            int numBytes = _dataLength - _consumed;

            if(numBytes > count)
            {
                numBytes = count;
            }

            Marshal.Copy(_data + _consumed, buffer, offset, numBytes);
            _consumed += numBytes;
            if(_consumed >= _dataLength)
            {
                _data = IntPtr.Zero;
            }

            Monitor.PulseAll(this);
            return numBytes;
        }
    }

    public override long Seek(long offset, SeekOrigin origin)
    {
        return _position;
    }

    public override void SetLength(long value)
    {
    }

    public int NativeWrite(IntPtr data, int length, IntPtr bytesWritten)
    {
        // A cancelled token closes the stream, so this write is dropped through the closed path
        // below.
        if(_cancellationToken.IsCancellationRequested)
            Close();
        
        if(_data == -1)
        {
            if (bytesWritten != IntPtr.Zero)
                Marshal.WriteInt32(bytesWritten, length);
            return ResultOK.Type;
        }

        lock(this)
        {
            if(_data == -1)
            {
                if (bytesWritten != IntPtr.Zero)
                    Marshal.WriteInt32(bytesWritten, length);
                return ResultOK.Type;
            }

            _consumed = 0;
            _data = data;
            _dataLength = length;
            Monitor.PulseAll(this);

            // Keeps the caller blocked until readers have consumed every byte or the stream is
            // closed.
            while(_consumed < length)
            {
                Monitor.Wait(this);

                if(_data == -1)
                {
                    if (bytesWritten != IntPtr.Zero)
                        Marshal.WriteInt32(bytesWritten, length);
                    return ResultOK.Type;
                }
            }

            if (bytesWritten != IntPtr.Zero)
                Marshal.WriteInt32(bytesWritten, length);
            _position += length;
            
            _writeAction?.Invoke();
            return ResultOK.Type;
        }
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
    }

    public override void Close()
    {
        lock(this)
        {
            _data = -1;
            Monitor.PulseAll(this);
        }
    }
}
