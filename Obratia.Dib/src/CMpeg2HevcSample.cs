/*
 * Wraps one native HEVC sample object for managed code. Most members forward to a ModulePINVOKE
 * entry point with the stored handle, then rethrow any exception the native side recorded as
 * pending. Instances come from a raw pointer plus an ownership flag, from Create, from Upcast of
 * another CObject, or from the packet and copy constructors. Dispose deletes the native object
 * only while this wrapper still owns it, then hands on to the base class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2HevcSample : CMpeg2MediaSample {
  /// <summary>
  /// Pointer to the native object as this class's own type; the base class is given the upcast
  /// pointer instead, which may differ.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2HevcSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2HevcSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2HevcSample obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than the
    // method failing on a null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero ) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose never deletes twice. The
          // handle is zeroed either way, and the base Dispose still runs inside the lock.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2HevcSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty body: calls to it leave the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2HevcSample dibObject) {
  }

  new public static CMpeg2HevcSample Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    // A null source returns null without any native call. Otherwise Acquire runs on the source
    // before a new wrapper is made as owner of that object's interface pointer.
    dibObject.Acquire();
    CMpeg2HevcSample retObject = new CMpeg2HevcSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retObject);
    return retObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static Result Create(IntPtr data, int length, out CMpeg2HevcSample sample) {
    // Eight bytes of unmanaged memory serve as the out-pointer slot, enough for a pointer in
    // 32-bit or 64-bit processes. Zeroing it first means a slot the native call never writes reads
    // back as no sample.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef sample_ref = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2HevcSample_Create(data, length, sample_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr samplePtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if(samplePtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CMpeg2HevcSample(samplePtr, true);
        AutoUpcast(ref sample);
      }
    }
 }

  public CMpeg2HevcSample() : this(ModulePINVOKE.new_CMpeg2HevcSample__SWIG_0(), true) {
    // This check follows each native call and rethrows an exception the native side recorded
    // during that call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2HevcSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2HevcSample__SWIG_1(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2HevcSample(CMpeg2HevcSample sample) : this(ModulePINVOKE.new_CMpeg2HevcSample__SWIG_2(CMpeg2HevcSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsReference() {
    bool ret = ModulePINVOKE.CMpeg2HevcSample_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegHevcAccessUnit GetAccessUnit() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2HevcSample_GetAccessUnit(swigCPtr);
    // A zero pointer gives null; any other pointer gets a wrapper that owns the returned native
    // object.
    CMpegHevcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcAccessUnit(cPtr, true);
    CMpegHevcAccessUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAccessUnit(CMpegHevcAccessUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcSample_SetAccessUnit(swigCPtr, CMpegHevcAccessUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2HevcSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcSample_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CMemoryStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcSample_Read__SWIG_1(swigCPtr, CMemoryStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcSample_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcSample_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcSample_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2HevcSample_Type_get();
}

}
