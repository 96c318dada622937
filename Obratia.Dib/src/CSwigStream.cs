/*
 * Wraps a native stream whose operations can be backed by managed callbacks. A constructor hands
 * native code either a write callback alone or the full set of write, read and seek callbacks plus
 * three position and length getters. Setters can later replace single callbacks, and SetStream
 * points it at another CSwigStream. Write, Read, Seek and Control call the native stream, which
 * returns a Result and reports counts and positions through out parameters. Any exception pending
 * after a native call is rethrown.
 */
namespace Obratia.Dib {

public class CSwigStream : CWrappedStream {
  /// <summary>
  /// Unconverted native pointer, held in a HandleRef so the wrapper stays alive during native
  /// calls.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  public CSwigStream(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSwigStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CSwigStream obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes an owned native stream only once, because the flag is cleared before
  /// delete_CSwigStream. The handle is zeroed afterwards, and the base then disposes.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSwigStream(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Native code invokes these with raw addresses. bytesWritten, bytesRead and position are
  /// pointers rather than values, and the int result is returned to native code.
  /// </summary>
  public
delegate int WriteCallback(System.IntPtr data, int length, System.IntPtr bytesWritten);

  public
delegate int ReadCallback(System.IntPtr data, int length, System.IntPtr bytesRead);

  public
delegate int SeekCallback(long offset, CStream.SeekOrigin origin, System.IntPtr position);

  public
delegate int ControlCallback(uint command, int length, System.IntPtr data);

  /// <summary>
  /// One shape serves the position, length and available-length getters.
  /// </summary>
  public
delegate long GetCallback();

  /// <summary>
  /// Write-only form with no read, seek or getter callbacks. The delegate is not stored here, so
  /// the caller must keep it reachable while native code may call it.
  /// </summary>
  public CSwigStream(WriteCallback writeCallback) : this(ModulePINVOKE.new_CSwigStream__SWIG_0(writeCallback), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getPosition, getLength and getAvailableLength share the GetCallback shape, so only their order
  /// in the argument list tells them apart.
  /// </summary>
  public CSwigStream(WriteCallback writeCallback, ReadCallback readCallback, SeekCallback seekCallback, GetCallback getPosition, GetCallback getLength, GetCallback getAvailableLength) : this(ModulePINVOKE.new_CSwigStream__SWIG_1(writeCallback, readCallback, seekCallback, getPosition, getLength, getAvailableLength), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload fills bytesWritten from native code; the two-argument overload below reports no
  /// count.
  /// </summary>
  public override Result Write(System.IntPtr data, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CSwigStream_Write__SWIG_0(swigCPtr, data, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(System.IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CSwigStream_Write__SWIG_1(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(System.IntPtr data, int length, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CSwigStream_Read__SWIG_0(swigCPtr, data, length, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(System.IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CSwigStream_Read__SWIG_1(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The origin is sent to native code as its underlying int value, and position is filled by
  /// native code.
  /// </summary>
  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    Result ret = new Result(ModulePINVOKE.CSwigStream_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Command, length and data pointer pass straight through; their meaning is left to the native
  /// stream.
  /// </summary>
  public override Result Control(uint command, int length, System.IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CSwigStream_Control(swigCPtr, command, length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setter replaces one callback on the existing native stream; as with the constructors, the
  /// delegate has to stay reachable after the call.
  /// </summary>
  public void SetWriteCallback(WriteCallback callback) {
    ModulePINVOKE.CSwigStream_SetWriteCallback(swigCPtr, callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetReadCallback(ReadCallback callback) {
    ModulePINVOKE.CSwigStream_SetReadCallback(swigCPtr, callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSeekCallback(SeekCallback callback) {
    ModulePINVOKE.CSwigStream_SetSeekCallback(swigCPtr, callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetControlCallback(ControlCallback callback) {
    ModulePINVOKE.CSwigStream_SetControlCallback(swigCPtr, callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGetPositionCallback(GetCallback callback) {
    ModulePINVOKE.CSwigStream_SetGetPositionCallback(swigCPtr, callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGetLengthCallback(GetCallback callback) {
    ModulePINVOKE.CSwigStream_SetGetLengthCallback(swigCPtr, callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGetAvailableLengthCallback(GetCallback callback) {
    ModulePINVOKE.CSwigStream_SetGetAvailableLengthCallback(swigCPtr, callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null stream is sent as a zero pointer through getCPtr.
  /// </summary>
  public void SetStream(CSwigStream stream) {
    ModulePINVOKE.CSwigStream_SetStream(swigCPtr, CSwigStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
