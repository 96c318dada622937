/*
 * Adapts a file reached through IDataAccessFacade to native stream callbacks, so native container
 * code can read it by position. The read, seek, position and length callbacks all use one shared
 * _position, and GetStream wraps them into a buffered stream backed by an unbuffered one.
 * GetStreamContext adds callbacks that let native code open or probe sibling files. Each file
 * opened that way gets its own model, kept in _relativeModels under its stream handle, where
 * GetModelOfStream finds it and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Obratia.Dib;

namespace Obratia.Glimpse.Core.DataAccess
{
    public class ContainerStreamContextModel : IDisposable
    {
        private readonly IDataAccessFacade _dataAccessFacade;
        private readonly long _length;
        /// <summary>
        /// Models of files opened through OpenForReadCallback, keyed by the native handle of the
        /// stream each one built; only direct children are held here.
        /// </summary>
        private readonly Dictionary<long, ContainerStreamContextModel> _relativeModels;

        /// <summary>
        /// Each delegate handed to native code is held in a field, so it stays reachable as long as
        /// this model lives.
        /// </summary>
        private readonly CSwigStream.ReadCallback _readCallback;
        private readonly CSwigStream.ReadCallback _unbufferedReadCallback;
        private readonly CSwigStream.SeekCallback _seekCallback;
        private readonly CSwigStream.GetCallback _getPositionCallback;
        private readonly CSwigStream.GetCallback _getLengthCallback;
        private readonly CSwigStream.GetCallback _getAvailableLengthCallback;

        private readonly CContainerStreamContext.OpenCallback _openForReadCallback;
        private readonly CContainerStreamContext.ExistsCallback _existsCallback;
        private readonly CContainerStreamContext.GetStringCallback _getDirectoryPathCallback;
        private readonly CContainerStreamContext.GetStringCallback _getDefaultFileNameCallback;

        public PreloadablePath Path { get; }

        /// <summary>
        /// Handle of the buffered stream built by the latest GetStream call; it is zero until then
        /// and is overwritten by each later call.
        /// </summary>
        private IntPtr _streamPtr = IntPtr.Zero;
        private long _position;

        public ContainerStreamContextModel(IDataAccessFacade dataAccessFacade, PreloadablePath path, long length)
        {
            _dataAccessFacade = dataAccessFacade;
            Path = path;
            _length = length;
            _relativeModels = new Dictionary<long, ContainerStreamContextModel>();

            _readCallback = NativeRead;
            _unbufferedReadCallback = NativeUnbufferedRead;
            _seekCallback = NativeSeek;
            _getPositionCallback = NativeGetPosition;
            _getLengthCallback = NativeGetLength;
            _getAvailableLengthCallback = NativeGetAvailableLength;

            _openForReadCallback = OpenForReadCallback;
            _existsCallback = ExistsCallback;
            _getDirectoryPathCallback = GetDirectoryPathCallback;
            _getDefaultFileNameCallback = GetDefaultFileNameCallback;
        }

        private unsafe int NativeRead(IntPtr dest, int length, IntPtr bytesRead)
        {
            // Reads are clamped to the bytes left: with _length 100, _position 90 and a request of
            // 32, only 10 bytes are read. At the end of the file the loop runs once with a zero
            // request and then ends.
            length = (int)Math.Min(length, _length - _position);
            int bytesRequestedRead = 0;
            do
            {
                // The facade may return fewer bytes than asked, so the loop asks again from the
                // advanced position. A failed slice jumps to the loop test without moving, so the
                // same range is requested again.
                using var slice = _dataAccessFacade.RequestData(Path, _position, length - bytesRequestedRead);
                if (!slice.Success)
                    continue;

                var pointer = IntPtr.Add(dest, bytesRequestedRead);
                var buffer = new Span<byte>(pointer.ToPointer(), slice.Length);
                slice.CopyTo(buffer);
                _position += slice.Length;
                bytesRequestedRead += slice.Length;
            } while (bytesRequestedRead < length);

            if (bytesRead != IntPtr.Zero)
                Marshal.WriteInt32(bytesRead, bytesRequestedRead);

            return 0;
        }

        private unsafe int NativeUnbufferedRead(IntPtr dest, int length, IntPtr bytesRead)
        {
            // This is the same loop as NativeRead, but it goes through RequestUncachedData, and
            // the count written back is the clamped request length.
            length = (int)Math.Min(length, _length - _position);
            int bytesRequestedRead = 0;
            do
            {
                using var slice = _dataAccessFacade.RequestUncachedData(Path, _position, length - bytesRequestedRead);
                if (!slice.Success)
                    continue;

                var pointer = IntPtr.Add(dest, bytesRequestedRead);
                var buffer = new Span<byte>(pointer.ToPointer(), slice.Length);
                slice.CopyTo(buffer);
                _position += slice.Length;
                bytesRequestedRead += slice.Length;
            } while (bytesRequestedRead < length);

            if (bytesRead != IntPtr.Zero)
                Marshal.WriteInt32(bytesRead, length);

            return 0;
        }

        private int NativeSeek(long offset, CStream.SeekOrigin origin, IntPtr positionPtr)
        {
            // With _length 100, End with offset -10 gives 90, and Begin with 150 gives 150, which
            // is then clamped to 100. A negative result throws instead.
            long position = origin switch
            {
                CStream.SeekOrigin.Begin => offset,
                CStream.SeekOrigin.Current => _position + offset,
                CStream.SeekOrigin.End => _length + offset,
                _ => throw new ArgumentOutOfRangeException(nameof(origin), origin, null),
            };

            if (position < 0)
                throw new Exception("Seek out of range");

            if (position > _length)
                position = _length;

            _position = position;

            if (positionPtr != IntPtr.Zero)
                Marshal.WriteInt64(positionPtr, _position);

            return 0;
        }

        private long NativeGetPosition() => _position;

        private long NativeGetLength() => _length;

        /// <summary>
        /// Reports the whole file as available, the same as NativeGetLength.
        /// </summary>
        private long NativeGetAvailableLength() => _length;

        private IntPtr OpenForReadCallback(IntPtr context, IntPtr name)
        {
            // Backslashes become '/' so the name can be resolved against Path; a rooted name
            // replaces the path, and any other name is taken relative to it.
            using var fileNameProxy = new CString(name, false);
            var fileName = fileNameProxy.GetChars();
            fileName = fileName.Replace('\\', '/');

            var relativePath = System.IO.Path.IsPathRooted(fileName) ? Path.WithAbsolutePath(fileName) : Path.WithRelativePath(fileName);
            var contextModel = _dataAccessFacade.GetContextStream(relativePath);
            // GetStream must run before the Add below, since it sets the child's _streamPtr, which
            // is used as the key. A handle that is already a key makes Dictionary.Add throw.
            // Acquire runs before the managed wrapper is disposed at the end of the method.
            using var stream = contextModel.GetStream();
            stream.Acquire();
            _relativeModels.Add(contextModel._streamPtr.ToInt64(), contextModel);
            return CSwigStream.getCPtr(stream).Handle;
        }

        private IntPtr ExistsCallback(IntPtr context, IntPtr name)
        {
            using var fileNameProxy = new CString(name, false);
            var fileName = fileNameProxy.GetChars();
            fileName = fileName.Replace('\\', '/');

            var relativePath = System.IO.Path.IsPathRooted(fileName) ? Path.WithAbsolutePath(fileName) : Path.WithRelativePath(fileName);
            // Native code receives 1 when the facade reports that the file exists, and 0
            // otherwise.
            return _dataAccessFacade.Exists(relativePath) ? new IntPtr(1) : IntPtr.Zero;
        }

        private IntPtr GetDirectoryPathCallback(IntPtr context)
        {
            // For example, "a/b/c.mxf" gives "a/b". A path without '/' makes LastIndexOf return
            // -1, and the directory is then empty.
            int separatorPos = Path.Path.LastIndexOf('/');
            var directoryPath = new CString(Path.Path.Substring(0, Math.Max(separatorPos, 0)));
            directoryPath.Acquire();
            return CString.getCPtr(directoryPath).Handle;
        }

        private IntPtr GetDefaultFileNameCallback(IntPtr context)
        {
            // For example, "a/b/c.mxf" gives "c.mxf"; a path without '/' gives -1 + 1 = 0, so the
            // whole path is returned.
            int separatorPos = Path.Path.LastIndexOf('/');
            var fileName = new CString(Path.Path.Substring(separatorPos + 1));
            fileName.Acquire();
            return CString.getCPtr(fileName).Handle;
        }

        public CSwigStream GetStream()
        {
            // Both streams share the seek, position and length callbacks, so they move one common
            // _position; only their read callbacks differ.
            var stream = new CSwigStream(null, _readCallback, _seekCallback, _getPositionCallback, _getLengthCallback, _getAvailableLengthCallback);
            _streamPtr = CStream.getCPtr(stream).Handle;

            // The unbuffered wrapper is disposed when this method returns, after SetStream has
            // attached it.
            using var unbufferedStream = new CSwigStream(null, _unbufferedReadCallback, _seekCallback, _getPositionCallback, _getLengthCallback, _getAvailableLengthCallback);
            stream.SetStream(unbufferedStream);

            return stream;
        }

        public CContainerStreamContext GetStreamContext()
        {
            // The wrapper is disposed once the context is built; the callbacks get a zero user
            // context because they ignore it and read this model's fields.
            using var stream = GetStream();

            var streamContext = new CContainerStreamContext(stream);
            streamContext.SetOpenForReadCallback(_openForReadCallback, IntPtr.Zero);
            streamContext.SetExistsCallback(_existsCallback, IntPtr.Zero);
            streamContext.SetGetDirectoryPathCallback(_getDirectoryPathCallback, IntPtr.Zero);
            streamContext.SetGetDefaultFileNameCallback(_getDefaultFileNameCallback, IntPtr.Zero);

            return streamContext;
        }

        public ContainerStreamContextModel GetModelOfStream(IntPtr streamPtr)
        {
            // Only this model and its direct children are searched; any other handle makes the
            // lookup throw KeyNotFoundException.
            if (streamPtr == this._streamPtr)
                return this;

            return _relativeModels[streamPtr.ToInt64()];
        }

        public void Dispose()
        {
            // Children dispose their own children in turn, so the whole tree of opened files is
            // released from the root.
            foreach (var relativeModel in _relativeModels.Values)
                relativeModel.Dispose();
        }
    }
}
