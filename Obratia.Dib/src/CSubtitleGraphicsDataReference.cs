/*
 * Wraps a native pixel-data reference built from a subtitle renderer and a canvas. It exposes the
 * CPixelDataReference members: area, length, stride and data pointer. Render produces a separate
 * CDataReference. GetCanvas and GetRenderer return non-owning wrappers. Two pointers are kept,
 * this type's own swigCPtr and an upcast one given to the base, so each class level calls its own
 * native functions. Dispose deletes through the derived pointer first, then lets the base run.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CSubtitleGraphicsDataReference : CPixelDataReference {
  /// <summary>
  /// Derived-type pointer used for this class's native calls. The base holds its own upcast
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while swigCPtr keeps the original.
  /// </summary>
  public CSubtitleGraphicsDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleGraphicsDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleGraphicsDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is inherited. Clearing it before the delete stops this object from
        // being deleted again through the same flag.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// getCPtr turns a null renderer or canvas into a zero pointer for the native constructor. The
  /// new object is owned by this wrapper.
  /// </summary>
  public CSubtitleGraphicsDataReference(CSubtitleGraphicsRenderer surface, CSubtitleGraphicsCanvas canvas) : this(ModulePINVOKE.new_CSubtitleGraphicsDataReference(CSubtitleGraphicsRenderer.getCPtr(surface), CSubtitleGraphicsCanvas.getCPtr(canvas)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleGraphicsCanvas GetCanvas() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsDataReference_GetCanvas(swigCPtr);
    CSubtitleGraphicsCanvas ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsCanvas(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Render(out CDataReference reference) {
    // Uses the same zeroed out-slot technique as the bitmap getters: reference stays null unless
    // native code writes a pointer.
    IntPtr swig_out_ptr_reference = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef SwigOut_reference = new HandleRef(swig_out_ptr_reference, swig_out_ptr_reference);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_out_ptr_reference, IntPtr.Zero);
    try {
      // A rethrown pending exception still passes through finally, so the slot is always freed.
      Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsDataReference_Render(swigCPtr, SwigOut_reference), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr_reference = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_out_ptr_reference);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_out_ptr_reference);
      if (cPtr_reference == IntPtr.Zero) {
        reference = null;
      } else {
        // Created with ownership set, so the caller must dispose the returned reference.
        reference = new CDataReference(cPtr_reference, true);
        CDataReference.AutoUpcast(ref reference);
      }
    }
  }

  public CSubtitleGraphicsRenderer GetRenderer() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsDataReference_GetRenderer(swigCPtr);
    // Non-owning, so disposing the returned renderer leaves the native renderer alive.
    CSubtitleGraphicsRenderer ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsRenderer(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Area32 GetArea() {
    Area32 ret = new Area32(ModulePINVOKE.CSubtitleGraphicsDataReference_GetArea(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CSubtitleGraphicsDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.CSubtitleGraphicsDataReference_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetData() {
    // Returns the raw native address. No managed copy of the pixels is made.
    IntPtr ret = ModulePINVOKE.CSubtitleGraphicsDataReference_GetData(swigCPtr);
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsDataReference_GetDescriptiveRepresentation(swigCPtr);
    // The property set is owned by the caller.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
      CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly uint Type = ModulePINVOKE.CSubtitleGraphicsDataReference_Type_get();
}

}
