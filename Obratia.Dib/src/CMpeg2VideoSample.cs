/*
 * Wraps a native MPEG-2 video sample object so managed code can create, query, read and write it
 * through ModulePINVOKE entry points. Each wrapper keeps its own native pointer, passes a pointer
 * run through CMpeg2VideoSample_SWIGUpcast to the base class, and, when it owns the memory,
 * deletes the native object once on Dispose. Every forwarding method makes one native call and
 * then rethrows any exception the native side left pending before returning. Native objects handed
 * back from Create, Upcast and GetAccessUnit come back in owning wrappers.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2VideoSample : CMpeg2MediaSample {
  /// <summary>
  /// Native pointer for this derived type; the HandleRef keeps this wrapper reachable for the
  /// duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original cPtr; cMemoryOwn
  /// decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg2VideoSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2VideoSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VideoSample obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps the ownership check, delete and handle reset together; a second
    // Dispose finds a zero handle and skips the delete, but still reaches base.Dispose.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting so delete_CMpeg2VideoSample runs at most once per
          // wrapper.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so the passed reference is left unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2VideoSample dibObject) {}

  public static CMpeg2VideoSample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire is called on the source before an owning wrapper is built on its interface pointer,
    // so disposing the result deletes through that pointer. The runtime type of the source is not
    // checked here.
    dibObject.Acquire();
    CMpeg2VideoSample ret = new CMpeg2VideoSample(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2VideoSample.AutoUpcast(ref ret);
    return ret;
  }

  # region Debug implementation
  /// <summary>
  /// Each read builds a new object through Module.DebugProperties.Create.
  /// </summary>
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  # endregion

  public static Result Create(System.IntPtr data, int length, out CMpeg2VideoSample sample) {
    // Eight bytes of unmanaged memory serve as the out slot, large enough for a pointer on 32- or
    // 64-bit. It is zeroed first, so if native code never writes it, sample ends up null.
    System.IntPtr handle3 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef ref_sample = new HandleRef(handle3, handle3);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(handle3, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2VideoSample_Create(data, length, ref_sample), true);
      // Native code records exceptions instead of throwing across the boundary; this check turns
      // them into managed exceptions after the call returns.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      System.IntPtr cPtr_sample = System.Runtime.InteropServices.Marshal.ReadIntPtr(handle3);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(handle3);
      if (cPtr_sample == System.IntPtr.Zero) sample = null;
      else {
        // A non-zero pointer becomes an owning wrapper, so the caller must dispose it.
        sample = new CMpeg2VideoSample(cPtr_sample, true);
        CMpeg2VideoSample.AutoUpcast(ref sample);
      }
    }
  }

  public CMpeg2VideoSample() : this(ModulePINVOKE.new_CMpeg2VideoSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null packet is passed to native code as a zero pointer.
  /// </summary>
  public CMpeg2VideoSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2VideoSample__SWIG_1(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2VideoSample(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample sample) : this(ModulePINVOKE.new_CMpeg2VideoSample__SWIG_2(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsCodingUnit(byte type) {
    bool ret = ModulePINVOKE.CMpeg2VideoSample_ContainsCodingUnit(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2VideoAccessUnit GetAccessUnit() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoSample_GetAccessUnit(swigCPtr);
    // A zero pointer yields null. Otherwise the returned wrapper owns the native access unit, so
    // disposing it deletes that object.
    CMpeg2VideoAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2VideoAccessUnit(cPtr, true);
    CMpeg2VideoAccessUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAccessUnit(CMpeg2VideoAccessUnit item) {
    // A null item is passed as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSample_SetAccessUnit(swigCPtr, CMpeg2VideoAccessUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsReference() {
    bool ret = ModulePINVOKE.CMpeg2VideoSample_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMpeg1Only() {
    bool ret = ModulePINVOKE.CMpeg2VideoSample_IsMpeg1Only(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2VideoSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSample_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CMemoryStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSample_Read__SWIG_1(swigCPtr, CMemoryStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSample_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSample_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSample_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2VideoSample_Type_get();
}

}
