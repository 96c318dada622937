/*
 * Extends the canvas wrapper so the canvas can be edited. Size can be set through the width and
 * height properties or SetDimensions. Regions can be added in plain or mutable form, and the
 * native region list is exposed directly. Reads come in two forms: GetRegion returns the base
 * region type and GetMutableRegion the editable one, both as non-owning wrappers. Each call
 * forwards this type's own pointer and then rethrows any pending native exception. Disposal
 * deletes through the derived pointer, then runs the base Dispose, which only zeroes its handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CSubtitleGraphicsMutableCanvas : CSubtitleGraphicsCanvas {
  /// <summary>
  /// Derived-type pointer used by every member here.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base canvas receives the upcast pointer and the same ownership flag.
  /// </summary>
  public CSubtitleGraphicsMutableCanvas(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleGraphicsMutableCanvas_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleGraphicsMutableCanvas obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The shared ownership flag is cleared before the delete, so the base Dispose finds it
        // false and only zeroes its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsMutableCanvas(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public int width {
    // Sets the native width field directly. No range check happens on the managed side.
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableCanvas_width_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CSubtitleGraphicsMutableCanvas_width_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int height {
    // Reaches the native height field directly, just as width does.
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableCanvas_height_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CSubtitleGraphicsMutableCanvas_height_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The native region list as an opaque pointer type. The setter passes value's native pointer,
  /// and the getter's wrapper is created without ownership.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t regions {
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableCanvas_regions_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableCanvas_regions_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableRegion_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates an owned native canvas of the given size.
  /// </summary>
  public CSubtitleGraphicsMutableCanvas(int width, int height) : this(ModulePINVOKE.new_CSubtitleGraphicsMutableCanvas__SWIG_0(width, height), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a mutable canvas from any canvas. A null canvas passes a zero pointer to the native
  /// constructor.
  /// </summary>
  public CSubtitleGraphicsMutableCanvas(CSubtitleGraphicsCanvas canvas) : this(ModulePINVOKE.new_CSubtitleGraphicsMutableCanvas__SWIG_1(CSubtitleGraphicsCanvas.getCPtr(canvas)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetDimensions(out int width, out int height) {
    ModulePINVOKE.CSubtitleGraphicsMutableCanvas_GetDimensions(swigCPtr, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDimensions(int width, int height) {
    ModulePINVOKE.CSubtitleGraphicsMutableCanvas_SetDimensions(swigCPtr, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload is picked at compile time from the argument's declared type, and each overload
  /// reaches its own native entry point. The Result is owned by the caller.
  /// </summary>
  public Result AddRegion(CSubtitleGraphicsRegion region) {
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsMutableCanvas_AddRegion__SWIG_0(swigCPtr, CSubtitleGraphicsRegion.getCPtr(region)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddRegion(CSubtitleGraphicsMutableRegion region) {
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsMutableCanvas_AddRegion__SWIG_1(swigCPtr, CSubtitleGraphicsMutableRegion.getCPtr(region)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetRegionCount() {
    int ret = ModulePINVOKE.CSubtitleGraphicsMutableCanvas_GetRegionCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CSubtitleGraphicsRegion GetRegion(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableCanvas_GetRegion(swigCPtr, index);
    // Non-owning like the base version, but read through this type's native call.
    CSubtitleGraphicsRegion ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsRegion(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleGraphicsMutableRegion GetMutableRegion(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableCanvas_GetMutableRegion(swigCPtr, index);
    // Returns the editable region type. The wrapper does not own the region, so disposing it
    // leaves the region in the canvas list.
    CSubtitleGraphicsMutableRegion ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsMutableRegion(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the parameterless overload is overridden. MergeRegions(bool) is inherited and runs the
  /// base canvas native call on the upcast pointer.
  /// </summary>
  public override Result MergeRegions() {
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsMutableCanvas_MergeRegions(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
