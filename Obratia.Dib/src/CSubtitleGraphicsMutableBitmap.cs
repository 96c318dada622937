/*
 * Extends the subtitle bitmap wrapper with SetBitmap and SetRectangle, so the pixel buffer and
 * placement rectangle can be written as well as read. An instance starts empty or is built
 * natively from an existing bitmap. The getters are overridden to call this type's own native
 * entry points through the derived pointer. Disposal deletes through the derived pointer, then
 * runs the base Dispose, which only zeroes its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CSubtitleGraphicsMutableBitmap : CSubtitleGraphicsBitmap {
  /// <summary>
  /// Derived-type pointer, separate from the upcast pointer held by the base bitmap.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the same ownership flag. Both Dispose methods share
  /// swigCMemOwn.
  /// </summary>
  public CSubtitleGraphicsMutableBitmap(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleGraphicsMutableBitmap_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleGraphicsMutableBitmap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn belongs to the base. Clearing it before the delete makes base.Dispose skip
        // its own delete and only zero its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsMutableBitmap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CSubtitleGraphicsMutableBitmap() : this(ModulePINVOKE.new_CSubtitleGraphicsMutableBitmap__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native constructor builds from the given bitmap. A null bitmap becomes a zero pointer.
  /// </summary>
  public CSubtitleGraphicsMutableBitmap(CSubtitleGraphicsBitmap bitmap) : this(ModulePINVOKE.new_CSubtitleGraphicsMutableBitmap__SWIG_1(CSubtitleGraphicsBitmap.getCPtr(bitmap)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetBitmap(out uint format, out int width, out int stride, out int height, out CByteArray buffer) {
    // Out-slot technique as in the base GetBitmap, but through this type's native call.
    IntPtr swig_out_ptr_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef SwigOut_buffer = new HandleRef(swig_out_ptr_buffer, swig_out_ptr_buffer);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_out_ptr_buffer, IntPtr.Zero);
    try {
      ModulePINVOKE.CSubtitleGraphicsMutableBitmap_GetBitmap(swigCPtr, out format, out width, out stride, out height, SwigOut_buffer);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr cPtr_buffer = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_out_ptr_buffer);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_out_ptr_buffer);
      if (cPtr_buffer == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(cPtr_buffer, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public override void GetRectangle(out double x, out double y, out double width, out double height) {
    ModulePINVOKE.CSubtitleGraphicsMutableBitmap_GetRectangle(swigCPtr, out x, out y, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBitmap(uint format, int width, int stride, int height, CByteArray buffer) {
    // Only the native pointer of buffer is passed. The managed wrapper's ownership flag is left as
    // it was.
    ModulePINVOKE.CSubtitleGraphicsMutableBitmap_SetBitmap(swigCPtr, format, width, stride, height, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRectangle(double x, double y, double width, double height) {
    ModulePINVOKE.CSubtitleGraphicsMutableBitmap_SetRectangle(swigCPtr, x, y, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
