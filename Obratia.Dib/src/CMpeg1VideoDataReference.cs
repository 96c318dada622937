/*
 * Wraps a native MPEG-1 video data-reference object for .NET by forwarding every operation through
 * P/Invoke calls in ModulePINVOKE. Wrappers come from the native Create factories, from Upcast of
 * an existing CObject, or from the constructor that takes an access unit. After each native call,
 * any exception recorded on the native side is rethrown in managed code. Dispose deletes the
 * native object only when this wrapper owns it, then hands off to the base class to release its
 * own handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg1VideoDataReference : CAccessUnitDataReference {
  /// <summary>
  /// Pointer to the derived native object; the base class is given the pointer produced by
  /// CMpeg1VideoDataReference_SWIGUpcast instead.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg1VideoDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg1VideoDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg1VideoDataReference obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a second Dispose cannot delete the
          // same native object again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg1VideoDataReference(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this block and go straight to the base
        // class.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, and every factory here calls it right after building a wrapper.
  /// </summary>
  public static void AutoUpcast(ref CMpeg1VideoDataReference dibObject) {
  }

  static public CMpeg1VideoDataReference Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire is called on the source before a new wrapper is built with ownership set to true
    // over the source's interface pointer.
    dibObject.Acquire();
    CMpeg1VideoDataReference derived = new CMpeg1VideoDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  public static new CMpeg1VideoDataReference Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpeg1VideoDataReference_Create__SWIG_0(CByteArray.getCPtr(buffer));
    // A zero pointer from native code yields null rather than a wrapper around nothing.
    CMpeg1VideoDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpeg1VideoDataReference(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new CMpeg1VideoDataReference Create(CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpeg1VideoDataReference_Create__SWIG_1(CByteArray.getCPtr(buffer), length);
    CMpeg1VideoDataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpeg1VideoDataReference(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Create(CByteArray buffer, out CMpeg1VideoDataReference reference) {
    // Allocates an eight-byte unmanaged slot that receives the native out pointer. It is zeroed
    // first, so a call that never writes it leaves reference as null.
    IntPtr p_reference = Marshal.AllocHGlobal(8);
    HandleRef swig_p_reference = new HandleRef(p_reference, p_reference);
    Marshal.WriteIntPtr(p_reference, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg1VideoDataReference_Create__SWIG_2(CByteArray.getCPtr(buffer), swig_p_reference), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_reference);
      Marshal.FreeHGlobal(p_reference);
      if (cPtr == IntPtr.Zero)
        reference = null;
      else {
        // The wrapper takes ownership of the pointer returned through the slot.
        reference = new CMpeg1VideoDataReference(cPtr, true);
        AutoUpcast(ref reference);
      }
    }
  }

  public static Result Create(CByteArray buffer, int length, out CMpeg1VideoDataReference reference) {
    IntPtr p_reference = Marshal.AllocHGlobal(8);
    HandleRef swig_p_reference = new HandleRef(p_reference, p_reference);
    Marshal.WriteIntPtr(p_reference, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg1VideoDataReference_Create__SWIG_3(CByteArray.getCPtr(buffer), length, swig_p_reference), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_reference);
      Marshal.FreeHGlobal(p_reference);
      if (cPtr == IntPtr.Zero)
        reference = null;
      else {
        reference = new CMpeg1VideoDataReference(cPtr, true);
        AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Creates and owns a new native object for the given access unit, then rethrows any native
  /// exception.
  /// </summary>
  public CMpeg1VideoDataReference(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit unit) : this(ModulePINVOKE.new_CMpeg1VideoDataReference(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit.getCPtr(unit)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit GetAccessUnit() {
    IntPtr cPtr = ModulePINVOKE.CMpeg1VideoDataReference_GetAccessUnit(swigCPtr);
    // Ownership is false, so disposing the returned access-unit wrapper does not delete the native
    // unit.
    SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg1VideoDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes properties and the sequenceHeader flag to native code. The result comes back through
  /// the same out-slot pattern as Create, but wrapped as an owned CMemoryDataReference.
  /// </summary>
  public Result ToDataReference(CMpeg1VideoProperties properties, bool sequenceHeader, out CMemoryDataReference reference) {
    IntPtr p_reference = Marshal.AllocHGlobal(8);
    HandleRef swig_p_reference = new HandleRef(p_reference, p_reference);
    Marshal.WriteIntPtr(p_reference, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg1VideoDataReference_ToDataReference(swigCPtr, CMpeg1VideoProperties.getCPtr(properties), sequenceHeader, swig_p_reference), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(p_reference);
      Marshal.FreeHGlobal(p_reference);
      if (cPtr == IntPtr.Zero)
        reference = null;
      else {
        reference = new CMemoryDataReference(cPtr, true);
        CMemoryDataReference.AutoUpcast(ref reference);
      }
    }
  }

  /// <summary>
  /// Read from native code once, during static initialization of this class.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg1VideoDataReference_Type_get();
}

}
