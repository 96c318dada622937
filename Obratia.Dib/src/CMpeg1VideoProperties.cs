/*
 * Wraps a native MPEG-1 video properties object in a managed class. Each instance keeps a handle
 * to the native object and, when it owns that object, deletes it on Dispose. Factory and query
 * methods call into ModulePINVOKE and wrap any non-zero pointer that comes back. After each call
 * they rethrow any exception the native side left pending. The out-parameter methods pass a zeroed
 * unmanaged pointer slot and read it back in a finally block, so the out value is set even when an
 * exception is thrown.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg1VideoProperties : CMpegVideoProperties {
  /// <summary>
  /// Holds the raw pointer for this class, while the base class holds the pointer converted by
  /// CMpeg1VideoProperties_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg1VideoProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg1VideoProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg1VideoProperties obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the delete call, so a second Dispose cannot delete the
    // native object again. The handle is zeroed whether or not it was owned, and base.Dispose runs
    // in every case.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg1VideoProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has an empty body, though Upcast and every factory call it after wrapping.
  /// </summary>
  public static void AutoUpcast(ref CMpeg1VideoProperties dibObject)
  {
  }

  public static CMpeg1VideoProperties Upcast(CObject dibObject)
  {
    // Returns null for null input. Otherwise it calls Acquire on dibObject and then makes an
    // owning wrapper over its interface pointer, so disposing the result calls
    // delete_CMpeg1VideoProperties.
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg1VideoProperties upcast = new CMpeg1VideoProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public new static CMpeg1VideoProperties Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpeg1VideoProperties_Create__SWIG_0(CByteArray.getCPtr(buffer));
    // A zero pointer gives null. The pending-exception check comes after wrapping, so an owning
    // wrapper may already exist when it throws.
    CMpeg1VideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CMpeg1VideoProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Create(CByteArray buffer, out CMpeg1VideoProperties properties) {
    // An 8-byte slot receives the native out pointer. It is zeroed first, so a call that never
    // writes to it yields null.
    IntPtr swigptrParam1 = Marshal.AllocHGlobal(8);
    HandleRef swigParam1 = new HandleRef(swigptrParam1, swigptrParam1);
    Marshal.WriteIntPtr(swigptrParam1, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg1VideoProperties_Create__SWIG_1(CByteArray.getCPtr(buffer), swigParam1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs on every path, including a throw, so the slot is always freed and properties is
      // always assigned.
      IntPtr tempparameter = Marshal.ReadIntPtr(swigptrParam1);
      Marshal.FreeHGlobal(swigptrParam1);
      if (tempparameter == IntPtr.Zero) {
        properties = null;
      } else {
        properties = new CMpeg1VideoProperties(tempparameter, true);
        AutoUpcast(ref properties);
      }
    }
  }

  public CMpeg1VideoProperties(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t coding_units) : this(ModulePINVOKE.new_CMpeg1VideoProperties(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg1VideoCodingUnit_t.getCPtr(coding_units)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enumerator is wrapped without ownership, so disposing it does not delete the native
  /// enumerator.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t GetCodingUnits() {
    IntPtr cPtr = ModulePINVOKE.CMpeg1VideoProperties_GetCodingUnits(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg1VideoCodingUnit_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit GetCodingUnit(byte type) {
    IntPtr cPtr = ModulePINVOKE.CMpeg1VideoProperties_GetCodingUnit(swigCPtr, type);
    // The wrapper is not owning. When no unit matches type, the native side returns a zero pointer
    // and this method returns null.
    SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // Uses the same zeroed-slot pattern as Create. The returned CByteArray owns its native buffer.
    IntPtr swigptrParam1 = Marshal.AllocHGlobal(8);
    HandleRef swigParam1 = new HandleRef(swigptrParam1, swigptrParam1);
    Marshal.WriteIntPtr(swigptrParam1, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg1VideoProperties_GetDecoderSpecificInfo(swigCPtr, swigParam1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tempparameter = Marshal.ReadIntPtr(swigptrParam1);
      Marshal.FreeHGlobal(swigptrParam1);
      if (tempparameter == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(tempparameter, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg1VideoProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from the native side once, when the class is initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg1VideoProperties_Type_get();
}

}
