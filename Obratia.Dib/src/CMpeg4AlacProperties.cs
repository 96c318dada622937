/*
 * Wraps native ALAC decoder-specific properties that are built from an ALAC specific box.
 * GetDecoderSpecificInfo returns a native byte array through an out parameter, and GetProperties
 * fills a CProperties object. Both go through this wrapper's own native pointer, which is kept
 * apart from the base-class pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg4AlacProperties : CDecoderSpecificProperties {
  private HandleRef swigCPtr;

  public CMpeg4AlacProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4AlacProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4AlacProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AlacProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4AlacProperties dibObject) {
  }


  public static CMpeg4AlacProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4AlacProperties tmp = new CMpeg4AlacProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A null config is passed as a zero pointer; the new native object is owned by this wrapper.
  /// </summary>
  public CMpeg4AlacProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox config) : this(ModulePINVOKE.new_CMpeg4AlacProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox.getCPtr(config)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox GetAlacSpecificBox() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4AlacProperties_GetAlacSpecificBox(swigCPtr);
    // Created with ownership false, unlike the Result wrappers, so this wrapper does not claim the
    // native box it points at.
    SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4AlacSpecificBox(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // Eight bytes of unmanaged memory hold the native pointer slot, which is enough for a 64-bit
    // pointer. The slot is zeroed first, so a native call that writes nothing leaves buffer null.
    HandleRef pp_buffer = new HandleRef(null, Marshal.AllocHGlobal(8));
    Marshal.WriteIntPtr(pp_buffer.Handle, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4AlacProperties_GetDecoderSpecificInfo(swigCPtr, pp_buffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block reads and frees the slot even when a pending exception is thrown. This
      // means the out parameter is assigned and the memory is freed on every path. A non-zero
      // pointer becomes an owning CByteArray.
      global::System.IntPtr cPtr = Marshal.ReadIntPtr(pp_buffer.Handle);
      Marshal.FreeHGlobal(pp_buffer.Handle);
      if (cPtr == global::System.IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(cPtr, true);
        global::Obratia.Dib.CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg4AlacProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg4AlacProperties_Type_get();

}

}
