/*
 * Wraps a native file stream that extends CFileStream, and forwards opening, seeking, reading,
 * writing, flushing and closing to ModulePINVOKE. Each instance keeps its own pointer to the
 * native object. The base class receives a pointer converted by CStandardFileStream_SWIGUpcast, so
 * both levels reach the same object through different handles. The static Open overloads either
 * return a wrapper or null, or return a Result and hand back the stream through an out parameter
 * using a temporary unmanaged pointer slot. Instance operations return a Result and often report a
 * byte count or position through out parameters. Each one checks SWIGPendingException after the
 * native call and rethrows.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CStandardFileStream : CFileStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the upcast pointer and the ownership flag. This class stores the
  /// unconverted pointer for its own native calls.
  /// </summary>
  public CStandardFileStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CStandardFileStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStandardFileStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is inherited from CFileStream. Clearing it here, after this level takes
          // the delete, means base.Dispose sees the flag already false.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStandardFileStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the lock whether or not this level's handle was already zero, so the base
      // always gets its own Dispose step.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CStandardFileStream dibObject) {
  }

  public static CStandardFileStream Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CStandardFileStream result = new CStandardFileStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
            get {
                return Module.DebugProperties.Create(this);
            }
        }
  public static CStandardFileStream Open(string path, CFileStream.FileMode mode) {
          // Passes FileMode as its int value. A zero native pointer produces null instead of a
          // wrapper.
          IntPtr cPtr = ModulePINVOKE.CStandardFileStream_Open__SWIG_0(path, (int)mode);
          CStandardFileStream ret = (cPtr == IntPtr.Zero) ? null : new CStandardFileStream(cPtr, true);
          CStandardFileStream.AutoUpcast(ref ret);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public static CStandardFileStream Open(CString path, CFileStream.FileMode mode) {
          // Passes path as its native handle, which is zero when path is null.
          IntPtr cPtr = ModulePINVOKE.CStandardFileStream_Open__SWIG_1(CString.getCPtr(path), (int)mode);
          CStandardFileStream ret = (cPtr == IntPtr.Zero) ? null : new CStandardFileStream(cPtr, true);
          CStandardFileStream.AutoUpcast(ref ret);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public static Result Open(string path, CFileStream.FileMode mode, out CStream stream) {
    // Allocates eight bytes of unmanaged memory as a slot for the native call to fill with the
    // opened stream's pointer. Eight bytes is enough for IntPtr on both 32-bit and 64-bit
    // processes.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef tempHandleRef = new HandleRef(ptr, ptr);
    // The slot starts at zero, so if the native call leaves it untouched, stream comes back null.
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    try {
      Result rv = new Result(ModulePINVOKE.CStandardFileStream_Open__SWIG_2(path, (int)mode, tempHandleRef), true);
      if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rv;
    }
    finally {
      // The finally block runs even when the pending exception is rethrown. That keeps the slot
      // always freed and stream always assigned, as an out parameter requires.
      IntPtr outPtr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (outPtr == IntPtr.Zero) {
         stream = null;
      } else {
        // The returned stream is wrapped as an owning CStream, not as a CStandardFileStream.
        stream = new CStream(outPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  public static Result Open(CString path, CFileStream.FileMode mode, out CStream stream) {
    // Uses the same slot handling as the string overload, with path passed as its native handle.
    IntPtr ptr = Marshal.AllocHGlobal(8);
    HandleRef tempHandleRef = new HandleRef(ptr, ptr);
    Marshal.WriteIntPtr(ptr, IntPtr.Zero);
    try {
      Result rv = new Result(ModulePINVOKE.CStandardFileStream_Open__SWIG_3(CString.getCPtr(path), (int)mode, tempHandleRef), true);
      if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rv;
    }
    finally {
      IntPtr outPtr = Marshal.ReadIntPtr(ptr);
      Marshal.FreeHGlobal(ptr);
      if (outPtr == IntPtr.Zero) {
         stream = null;
      } else {
        stream = new CStream(outPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

  /// <summary>
  /// Takes only a mode, so the path is supplied later by an instance Open call. The wrapper owns
  /// the new native object.
  /// </summary>
  public CStandardFileStream(CFileStream.FileMode mode) : this(ModulePINVOKE.new_CStandardFileStream((int)mode), true) {
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the static overloads, this opens the existing instance and reports the outcome as a
  /// Result that owns its native pointer.
  /// </summary>
  public override Result Open(string path) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Open__SWIG_4(swigCPtr, path), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result Open(CString path) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Open__SWIG_5(swigCPtr, CString.getCPtr(path)), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override long GetLength() {
          long ret = ModulePINVOKE.CStandardFileStream_GetLength(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override long GetAvailableLength() {
          long ret = ModulePINVOKE.CStandardFileStream_GetAvailableLength(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override long GetPosition() {
          long ret = ModulePINVOKE.CStandardFileStream_GetPosition(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
          // Passes origin as its int value. The resulting position comes back through the out
          // parameter.
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Seek(swigCPtr, offset, (int)origin, out position), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result Read(IntPtr data, int length, out int bytesRead) {
          // Passes data as a raw unmanaged address. Nothing on the managed side compares length
          // with the buffer's real size.
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Read__SWIG_0(swigCPtr, data, length, out bytesRead), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result Write(IntPtr data, int length, out int bytesWritten) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Write__SWIG_0(swigCPtr, data, length, out bytesWritten), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result Flush() {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Flush(swigCPtr), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override void Close() {
          // Close returns nothing, so a pending exception is its only way to report failure.
          ModulePINVOKE.CStandardFileStream_Close(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Read(CByteArray buffer, out int bytesRead) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Read__SWIG_1_0(swigCPtr, CByteArray.getCPtr(buffer), out bytesRead), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  /// <summary>
  /// Performs the same read without a byte count. This overload is not an override.
  /// </summary>
  public Result Read(IntPtr data, int length) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Read__SWIG_1_1(swigCPtr, data, length), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public Result Read(CByteArray buffer) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Read__SWIG_1_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result Write(CByteArray buffer, out int bytesWritten) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Write__SWIG_1_0(swigCPtr, CByteArray.getCPtr(buffer), out bytesWritten), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result Write(CByteArray buffer, int offset, int length, out int bytesWritten) {
          // Passes offset and length with buffer's handle to the native call without managed-side
          // range checks.
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Write__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer), offset, length, out bytesWritten), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public Result Write(IntPtr data, int length) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Write__SWIG_1_2(swigCPtr, data, length), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public Result Write(CByteArray buffer) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Write__SWIG_1_3(swigCPtr, CByteArray.getCPtr(buffer)), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public Result Write(CByteArray buffer, int offset, int length) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_Write__SWIG_1_4(swigCPtr, CByteArray.getCPtr(buffer), offset, length), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public override Result WriteByte(byte value, out int bytesWritten) {
          // bytesWritten reports the count for the single byte passed in value.
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_WriteByte_SWIG_0_0(swigCPtr, value, out bytesWritten), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public Result WriteByte(byte value) {
          Result ret = new Result(ModulePINVOKE.CStandardFileStream_WriteByte_SWIG_0_1(swigCPtr, value), true);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

}

}
