namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native file stream. It keeps its own raw handle and passes the pointer converted by
/// CFileStream_SWIGUpcast on to CStream.
/// </summary>
public class CFileStream : CStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CFileStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CFileStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CFileStream obj) {
    // A null wrapper becomes a zero pointer for the native call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// File open mode valid values
  /// </summary>
  public enum FileMode {
    /// <summary>
    /// Opens an existing file as read only. Fails if file doesn’t exist.
    /// </summary>
    FileModeRead = 0,
    /// <summary>
    /// Opens an existing file as write only. Fails if file doesn’t exist.
    /// </summary>
    FileModeWrite = 1,
    /// <summary>
    /// Opens an existing file as read and write. Fails if file doesn’t exist.
    /// </summary>
    FileModeReadWrite = 2,
    /// <summary>
    /// Opens an existing file as write only, appending data. Creates file if it doesn’t exist.
    /// </summary>
    FileModeAppend = 3,
    /// <summary>
    /// Opens an existing file as read/write, appending data when writing. Creates file if it doesn’t exist.
    /// </summary>
    FileModeReadAppend = 4,
    /// <summary>
    /// Opens an existing file as read/write, deleting existing content. Creates it if doesn’t exist.
    /// </summary>
    FileModeReadWriteDelete = 5
  }


  /// <summary>
  /// Identifies this class to IsType. Like the command values below it, this is read from native
  /// code once, when the type is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CFileStream_Type_get();
  /// <summary>
  /// These command values are int, while Control takes a uint type, so pass them with a cast.
  /// </summary>
  public readonly static int GetReadTimeoutCommand = ModulePINVOKE.CFileStream_GetReadTimeoutCommand_get();
  public readonly static int SetReadTimeoutCommand = ModulePINVOKE.CFileStream_SetReadTimeoutCommand_get();
  public readonly static int GetReadMarginCommand = ModulePINVOKE.CFileStream_GetReadMarginCommand_get();
  public readonly static int SetReadMarginCommand = ModulePINVOKE.CFileStream_SetReadMarginCommand_get();
  public readonly static int ResetDataAvailableCommand = ModulePINVOKE.CFileStream_ResetDataAvailableCommand_get();
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so base classes checking swigCMemOwn do not
        // delete the object again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CFileStream(swigCPtr);
        }
        // With the handle zeroed, a repeated Dispose skips the native delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// The body is empty, so calls leave the reference as it is.
  /// </summary>
  public static void AutoUpcast(ref CFileStream dibObject) {
  }
  
  
  /// <summary>
  /// Cast from CObject to CFileStream. Uses the CObject's GetMostSpecificInterface to retrieve the 'most specific' interface.
  /// </summary>
  /// <returns>The equivalent CFileStream, or <c>null</c> if the object does not support the interface.</returns>
  /// <remarks>Be aware that the object has to be obtained in some way, and that correct reference count of the underlying 
  /// object is maintained through the case. When the (C#) parameter is destroyed by the garbage collector, it will call 
  /// release on the underlying dibObject object, and when the returned result is destroyed it will call release on the 
  /// underlying object registered with the CFileStream interface (if the cast was possible).
  /// </remarks>
  public static CFileStream Upcast(CObject dibObject)
  {
	if (dibObject == null) return null;
	// The new wrapper is created as an owner and releases a reference when destroyed, while
	// dibObject still releases its own. Acquire supplies the extra reference.
	dibObject.Acquire();
    CFileStream returnValue = new CFileStream(dibObject.GetInterfaceCPtr().Handle, true);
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
  /// Gets the path of the current stream.
  /// </summary>
  /// <returns>The path.</returns>
  public string GetPath() {
    string ret = ModulePINVOKE.CFileStream_GetPath(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a file for stream-based access.
  /// </summary>
  /// <param name="path">The path of the file to open.</param>
  virtual public Result Open(string path) {
    // Open is virtual, so a call through a CFileStream reference reaches a subclass's own native
    // Open, as in CFileDescriptorStream.
    Result ret = new Result(ModulePINVOKE.CFileStream_Open__SWIG_0(swigCPtr, path), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Opens a file for stream-based access.
  /// </summary>
  /// <param name="path">The path of the file to open.</param>
  virtual public Result Open(CString path) {
    Result ret = new Result(ModulePINVOKE.CFileStream_Open__SWIG_1(swigCPtr, CString.getCPtr(path)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CFileStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  
  /// <summary>
  /// Sends a command to a CStream instance. <see cref="CStream::Control"/>
  /// </summary>
  /// <param name="type">The command's type</param>
  /// <param name="length">The size of the command value, in bytes</param>
  /// <param name="data">Commands value data</param>
  public override Result Control(uint type, int length, IntPtr data) {
    // Pending native errors are raised right after the call, before the Result is returned.
    Result ret = new Result(ModulePINVOKE.CFileStream_Control(swigCPtr, type, length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns current read timeout in milliseconds. Returns new timeout value if the timeout value was 
  /// set with CFileStream::SetReadTimeout()
  /// </summary>
  /// <param name="value">The Read timeout in milliseconds</param>
  public Result GetReadTimeout(out int value) {
    Result ret = new Result(ModulePINVOKE.CFileStream_GetReadTimeout(swigCPtr, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Assigns a predetermined timeout value, in milliseconds, to use when requesting data from the Read()
  /// method. Change will be reflected in Read() call if successful. Call CFileStream::ResetDataAvailable() 
  /// to restart the read cycle is a value greater than the stream capacity is passed to this method.
  /// </summary>
  /// <param name="value">The Read timeout in milliseconds</param>
  public Result SetReadTimeout(int value) {
    // The value is in milliseconds, the same unit GetReadTimeout reports.
    Result ret = new Result(ModulePINVOKE.CFileStream_SetReadTimeout(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the current read margin used in calculations requesting data. After a successful read, stream data 
  /// will be greater than or equal to the amount of data passed to Read() plus the margin value.
  /// </summary>
  public Result GetReadMargin(out int value) {
    Result ret = new Result(ModulePINVOKE.CFileStream_GetReadMargin(swigCPtr, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the read margin to use when requesting data. After a successful Read(), stream data will be greater
  /// than or equal to the amount of data passed to Read() plus the margin value.
  /// </summary>
  public Result SetReadMargin(int value) {
    Result ret = new Result(ModulePINVOKE.CFileStream_SetReadMargin(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanRead() {
    bool ret = ModulePINVOKE.CFileStream_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanSeek() {
    bool ret = ModulePINVOKE.CFileStream_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanWrite() {
    bool ret = ModulePINVOKE.CFileStream_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsDataAvailable() {
    bool ret = ModulePINVOKE.CFileStream_IsDataAvailable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
