/*
 * Wraps native decoder-specific properties built from a visual object sequence descriptor. The
 * descriptor can be read back as a non-owning handle. The decoder-specific info bytes come back
 * through an unmanaged out slot, and GetProperties fills a property set the caller supplies.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4VideoProperties : CDecoderSpecificProperties {
  private HandleRef swigCPtr;

  public CMpeg4VideoProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4VideoProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4VideoProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4VideoProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4VideoProperties dibObject) {
  }

  public static CMpeg4VideoProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4VideoProperties objectToUpcast = new CMpeg4VideoProperties(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg4VideoProperties.AutoUpcast(ref objectToUpcast);
    return objectToUpcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  public static readonly uint Type = ModulePINVOKE.CMpeg4VideoProperties_Type_get();
  /// <summary>
  /// The descriptor's handle goes straight to native code, and the new wrapper owns the resulting
  /// properties object.
  /// </summary>
  public CMpeg4VideoProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence descriptor) : this(ModulePINVOKE.new_CMpeg4VideoProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence.getCPtr(descriptor)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence GetVisualObjectSequence() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4VideoProperties_GetVisualObjectSequence(swigCPtr);
    // Non-owning, so disposing the returned handle leaves the sequence in place. A zero pointer
    // yields null.
    SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4VisualObjectSequence(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // An eight-byte unmanaged slot, large enough for one pointer, receives the buffer's native
    // address.
    IntPtr ptrToBuffer = Marshal.AllocHGlobal(8);
    HandleRef ptrToBufferRef = new HandleRef(ptrToBuffer, ptrToBuffer);
    // Pre-zeroed so that a slot native code never writes reads back as zero and gives a null
    // buffer.
    Marshal.WriteIntPtr(ptrToBuffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4VideoProperties_GetDecoderSpecificInfo(swigCPtr, ptrToBufferRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // In finally, so the slot is freed and buffer is assigned even when a pending native
      // exception is rethrown above.
      IntPtr cPtr = Marshal.ReadIntPtr(ptrToBuffer);
      Marshal.FreeHGlobal(ptrToBuffer);
      if (cPtr == IntPtr.Zero)
        buffer = null;
      else {
        // The caller owns the returned array, and disposing it deletes the native buffer.
        buffer = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public override void GetProperties(CProperties properties) {
    // This override returns no Result, so the method reports no status. A native failure can
    // surface only as a rethrown pending exception.
    ModulePINVOKE.CMpeg4VideoProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
