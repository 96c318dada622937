/*
 * Wraps a native null media sample as a CMpeg2MediaSample. It overrides GetLength, the
 * length-limited Read and the stream Write to reach this type's native functions. All other sample
 * members are inherited and called with the base-typed pointer. Disposal deletes through this type
 * and then lets the base clear its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2NullMediaSample : CMpeg2MediaSample {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and keeps it for every inherited call. This field holds
  /// the pointer used by the overrides below.
  /// </summary>
  public CMpeg2NullMediaSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2NullMediaSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2NullMediaSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared here after the native delete, so CMpeg2MediaSample.Dispose only
  /// zeroes its own handle and does not delete again.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2NullMediaSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2NullMediaSample dibObject) {
  }

  public static CMpeg2NullMediaSample Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();

    CMpeg2NullMediaSample result = new CMpeg2NullMediaSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
	return result;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  public CMpeg2NullMediaSample() : this(ModulePINVOKE.new_CMpeg2NullMediaSample(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2NullMediaSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only this Read overload is redirected. Read(CStream) and the byte-array and memory-stream
  /// overloads still go to the base class's native entry points.
  /// </summary>
  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2NullMediaSample_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2NullMediaSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code at type initialisation. It is a uint, the same type that
  /// GetCObjectType returns and IsType accepts.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2NullMediaSample_Type_get();
}

}
