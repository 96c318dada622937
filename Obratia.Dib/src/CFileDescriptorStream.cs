namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native file-descriptor stream. This class keeps the raw pointer, while the base class
/// gets the pointer converted by CFileDescriptorStream_SWIGUpcast, so each level holds a handle of
/// its own.
/// </summary>
public class CFileDescriptorStream : CFileStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Pass true only when this wrapper
  /// is to own it.
  /// </summary>
  public CFileDescriptorStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CFileDescriptorStream_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
    // call is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CFileDescriptorStream obj) {
    // A null wrapper becomes a zero pointer, and that is what the native function receives for a
    // null argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls run one after another, so the delete below runs at
    // most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete, so any later check of swigCMemOwn, including
          // one in a base class, sees the object as not owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CFileDescriptorStream(swigCPtr);
        }
        // With the handle zeroed, a second Dispose skips straight to base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// The body is empty, so calls leave the reference as it is.
  /// </summary>
  public static void AutoUpcast(ref CFileDescriptorStream dibObject) {
  }
  
  
  /// <summary>
  /// Cast from CObject to CFileDescriptorStream. Uses the CObject's GetMostSpecificInterface to retrieve the 'most specific' interface.
  /// </summary>
  /// <returns>The equivalent CFileDescriptorStream, or <c>null</c> if the object does not support the interface.</returns>
  /// <remarks>Be aware that the object has to be obtained in some way, and that correct reference count of the underlying 
  /// object is maintained through the case. When the (C#) parameter is destroyed by the garbage collector, it will call 
  /// release on the underlying dibObject object, and when the returned result is destroyed it will call release on the 
  /// underlying object registered with the CFileDescriptorStream interface (if the cast was possible).
  /// </remarks>
  public static CFileDescriptorStream Upcast(CObject dibObject)
  {
	if (dibObject == null) return null;
	// The new wrapper is an owner and releases its reference when destroyed, while dibObject still
	// releases its own. Acquire adds the reference the new wrapper gives back.
	dibObject.Acquire();
    CFileDescriptorStream returnValue = new CFileDescriptorStream(dibObject.GetInterfaceCPtr().Handle, true);
  	AutoUpcast(ref returnValue);
  	return returnValue;
  }

  

  /// <summary>
  /// Returns a dynamic object that allows the debugger to display properties, for debugging purposes. Do not use.
  /// </summary>
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }
  
  /// <summary>
  /// Convenience function that creates a CFileDescriptorStream instance and opens an existing file for stream-based I/O.
  /// </summary>
  /// <param name="path">The path of a stream to part.</param>
  /// <param name="mode">The file access mode.</param>
  public static CFileDescriptorStream Open(string path, CFileStream.FileMode mode) {
    IntPtr cPtr = ModulePINVOKE.CFileDescriptorStream_Open__SWIG_0(path, (int)mode);
    // A zero native pointer gives null rather than an exception, unless the native side left a
    // pending exception.
    CFileDescriptorStream ret = (cPtr == IntPtr.Zero) ? null : new CFileDescriptorStream(cPtr, true);
    AutoUpcast(ref ret);
    // Native errors are recorded during the call and raised here, after it returns. Every wrapper
    // method needs this check right after its native call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Convenience function that creates a CFileDescriptorStream instance and opens an existing file for stream-based I/O.
  /// </summary>
  /// <param name="path">The path of a stream to part.</param>
  /// <param name="mode">The file access mode.</param>
  public static CFileDescriptorStream Open(CString path, CFileStream.FileMode mode) {
    IntPtr cPtr = ModulePINVOKE.CFileDescriptorStream_Open__SWIG_1(CString.getCPtr(path), (int)mode);
    CFileDescriptorStream ret = (cPtr == IntPtr.Zero) ? null : new CFileDescriptorStream(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Convenience function that creates a CFileDescriptorStream instance and opens an existing file for stream-based I/O.  This version
///differs only by returning the open status by parameter rather than by value.
/// </summary>
/// <param name="path">The path of a stream to part.</param>
/// <param name="mode">The file access mode</param>
/// <param name="stream">Returns the newly-created instance of CStream</param>
  public static Result Open(string path, CFileStream.FileMode mode, out CStream stream) {
    // This is one pointer-sized slot for the native side to write the new stream into. 8 bytes
    // holds an IntPtr in both 32-bit and 64-bit processes.
    IntPtr stream_tmp = Marshal.AllocHGlobal(8);
    HandleRef stream_tmp2 = new HandleRef(stream_tmp, stream_tmp);
    // The slot is zeroed first, so if the native call never writes it, the read in finally sees
    // zero and stream ends up null.
    Marshal.WriteIntPtr(stream_tmp, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Open__SWIG_2(path, (int)mode, stream_tmp2)
    , true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {IntPtr cPtr = Marshal.ReadIntPtr(stream_tmp);
    Marshal.FreeHGlobal(stream_tmp);
    if (cPtr == IntPtr.Zero) {
      stream = null;
    } else {
      // The returned CStream owns the native object and deletes it on Dispose.
      stream = new CStream(cPtr, true);
	CStream.AutoUpcast(ref stream);
    }
  }
  }

  /// <summary>
  /// Convenience function that creates a CFileDescriptorStream instance and opens an existing file for stream-based I/O.  This version
  ///differs only by returning the open status by parameter rather than by value.
  /// </summary>
  /// <param name="path">The path of a stream to part.</param>
  /// <param name="mode">The file access mode</param>
  /// <param name="stream">Returns the newly-created instance of CStream</param>
  public static Result Open(CString path, CFileStream.FileMode mode, out CStream stream) {
    // The slot handling is the same as in the string overload above.
    IntPtr stream_tmp = Marshal.AllocHGlobal(8);
    HandleRef stream_tmp2 = new HandleRef(stream_tmp, stream_tmp);
    Marshal.WriteIntPtr(stream_tmp, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Open__SWIG_3(CString.getCPtr(path), (int)mode, stream_tmp2)
    , true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } finally {IntPtr cPtr = Marshal.ReadIntPtr(stream_tmp);
    Marshal.FreeHGlobal(stream_tmp);
    if (cPtr == IntPtr.Zero) {
      stream = null;
    } else {
      stream = new CStream(cPtr, true);
	CStream.AutoUpcast(ref stream);
    }
  }
  }

  /// <summary>
  /// Creates and owns a new native stream in the given mode. A pending native error is thrown only
  /// after the wrapper exists.
  /// </summary>
  public CFileDescriptorStream(CFileStream.FileMode mode) : this(ModulePINVOKE.new_CFileDescriptorStream((int)mode), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These are read from native code once, when the type is first used. They are uint to match
  /// Control's type parameter, while the command values on CFileStream are int and need a cast.
  /// </summary>
  public readonly static uint CacheCommand = ModulePINVOKE.CFileDescriptorStream_CacheCommand_get();
  public readonly static uint ReadAheadCommand = ModulePINVOKE.CFileDescriptorStream_ReadAheadCommand_get();
    
  /// <summary>
  /// Sends a command to a CStream instance. <see cref="CStream::Control"/>
  /// </summary>
  /// <param name="type">The command's type</param>
  /// <param name="length">The size of the command value, in bytes</param>
  /// <param name="data">Commands value data</param>
  public override Result Control(uint type, int length, IntPtr data) {
    // This calls this class's own native entry point, so a call made through a CFileStream
    // reference still reaches the file-descriptor version.
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Control(swigCPtr, type, length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Cache(bool value) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Cache(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadAhead(bool value) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_ReadAhead(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a file for stream-based access.
  /// </summary>
  /// <param name="path">The path of the file to open.</param>
  public override Result Open(string path) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Open__SWIG_4(swigCPtr, path), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a file for stream-based access.
  /// </summary>
  /// <param name="path">The path of the file to open.</param>
  public override Result Open(CString path) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Open__SWIG_5(swigCPtr, CString.getCPtr(path)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetLength() {
    long ret = ModulePINVOKE.CFileDescriptorStream_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetAvailableLength() {
    long ret = ModulePINVOKE.CFileDescriptorStream_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetPosition() {
    long ret = ModulePINVOKE.CFileDescriptorStream_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(IntPtr data, int length, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Read__SWIG_0(swigCPtr, data, length, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(IntPtr data, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Write__SWIG_0(swigCPtr, data, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Flush() {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Flush(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Close returns nothing, so a native error only shows up as the exception thrown below.
  /// </summary>
  public override void Close() {
    ModulePINVOKE.CFileDescriptorStream_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Read(CByteArray buffer, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Read__SWIG_1_0(swigCPtr, CByteArray.getCPtr(buffer), out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, not override, so a call made through a base-class reference does not reach this
  /// method.
  /// </summary>
  public new Result Read(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Read__SWIG_1_1(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Read__SWIG_1_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Write__SWIG_1_0(swigCPtr, CByteArray.getCPtr(buffer), out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer, int offset, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Write__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer), offset, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This and the other overloads marked new are reached only through a CFileDescriptorStream
  /// reference.
  /// </summary>
  public new Result Write(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Write__SWIG_1_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Write__SWIG_1_3(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new Result Write(CByteArray buffer, int offset, int length) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_Write__SWIG_1_4(swigCPtr, CByteArray.getCPtr(buffer), offset, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteByte(byte value, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_WriteByte_SWIG_0_0(swigCPtr, value, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new Result WriteByte(byte value) {
    Result ret = new Result(ModulePINVOKE.CFileDescriptorStream_WriteByte_SWIG_0_1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
