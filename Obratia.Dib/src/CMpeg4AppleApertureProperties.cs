/*
 * Wraps a native properties extension that carries an aperture mode, so managed code can create
 * one from a mode, get or set the mode, and have it fill a CProperties collection. The object is
 * held through two handles: the base class gets the pointer converted by
 * CMpeg4AppleApertureProperties_SWIGUpcast, while swigCPtr keeps the original pointer for this
 * class's own calls. Disposal deletes the object through this class's function and then lets the
 * base clear its own handle, with both sharing the inherited ownership flag.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class CMpeg4AppleApertureProperties : CMediaPropertiesExtension {
    /// <summary>
    /// Pointer as this derived type; the base class holds the converted pointer separately.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The pointer is converted before the base constructor runs. The base stores cMemoryOwn, and
    /// this class's Dispose reads that flag.
    /// </summary>
    public CMpeg4AppleApertureProperties(IntPtr cPtr, bool cMemoryOwn) : base(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleApertureProperties_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    new public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg4AppleApertureProperties obj) {
	    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Clearing the inherited flag before deleting makes base.Dispose skip its own delete, so
          // the native object is freed once, through the derived function.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            global::Obratia.Dib.ModulePINVOKE.delete_CMpeg4AppleApertureProperties(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
        }
        // Runs even when this handle was already zero, so the base handle is always reset as well.
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CMpeg4AppleApertureProperties dibObject) {
    }

    new public static CMpeg4AppleApertureProperties Upcast(CObject dibObject) {
      if (dibObject == null)
        return null;
      else {
        dibObject.Acquire();
        // The source is acquired before its interface pointer is wrapped as owned, pairing that
        // acquisition with the new wrapper's eventual delete.
        CMpeg4AppleApertureProperties ret = new CMpeg4AppleApertureProperties(dibObject.GetInterfaceCPtr().Handle, true);
        AutoUpcast(ref ret);
        return ret;
      }
    }

    new public object DebugProperties {
      get {
        return Obratia.Dib.Module.DebugProperties.Create(this);
      }
    }

    public CMpeg4AppleApertureProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode description) : this(global::Obratia.Dib.ModulePINVOKE.new_CMpeg4AppleApertureProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode.getCPtr(description)), true) {
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode GetApertureMode() {
      global::System.IntPtr cPtr = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleApertureProperties_GetApertureMode(swigCPtr);
      // Wrapped with ownership false, so disposing the returned wrapper never deletes the mode.
      SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode(cPtr, false);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetApertureMode(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode apertureMode) {
      Result ret = new Result(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleApertureProperties_SetApertureMode(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode.getCPtr(apertureMode)), true);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    override public void GetProperties(CProperties properties) {
      // Writes into the caller's collection rather than returning a new one; a null argument is
      // passed as a zero handle.
      global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleApertureProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public readonly static uint Type = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleApertureProperties_Type_get();
  }

}
