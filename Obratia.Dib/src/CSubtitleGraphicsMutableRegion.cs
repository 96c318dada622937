/*
 * Wraps a native subtitle region whose strings, bitmaps, layout rectangles, padding, colours and
 * text settings can be changed as well as read, through calls into ModulePINVOKE. Each member
 * forwards the native pointer held in swigCPtr to one native entry point and then checks
 * ModulePINVOKE.SWIGPendingException, so a native error recorded during the call surfaces as a
 * managed exception. Objects handed back from the region are wrappers that do not own their native
 * memory, except Result and CString values. Dispose releases the native region at most once and
 * then lets the base class clean up.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from CSubtitleGraphicsRegion and overrides its getters with calls to the mutable native
/// region, adding a setter beside each one.
/// </summary>
public class CSubtitleGraphicsMutableRegion : CSubtitleGraphicsRegion {
  /// <summary>
  /// Holds the raw native pointer for this class, while the base constructor receives an upcast
  /// pointer; the HandleRef keeps this wrapper alive for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CSubtitleGraphicsMutableRegion_SWIGUpcast along
  /// with the ownership flag, while this class stores the unconverted pointer for its own calls.
  /// </summary>
  public CSubtitleGraphicsMutableRegion(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleGraphicsMutableRegion_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so passing null to a native call sends a zero
  /// pointer rather than throwing in managed code.
  /// </summary>
  public static HandleRef getCPtr(CSubtitleGraphicsMutableRegion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two threads from disposing the same wrapper together and deleting the native
  /// region twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // Once the handle has been reset to zero, a later Dispose skips the delete and goes straight
      // to base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so it is already false by
          // the time base.Dispose runs.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsMutableRegion(swigCPtr);
        }
        // Resetting to a zero handle makes getCPtr and every member pass a zero pointer after
        // disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this class freed anything, so the base class always gets its own
      // cleanup.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The getter wraps the native list without taking ownership, so the list lives only as long as
  /// this region; the setter passes the given wrapper's pointer, which is zero for null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t strings {
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableRegion_strings_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t.getCPtr(value));
      // Checked after the native call, so a failure inside the setter is raised here instead of
      // passing silently.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableRegion_strings_get(swigCPtr);
      // A zero native pointer becomes null; otherwise the wrapper is built before the pending
      // check, so it is dropped if that check throws.
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Works like strings, but on the native bitmap list; returned wrappers do not own memory either.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t bitmaps {
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableRegion_bitmaps_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableRegion_bitmaps_get(swigCPtr);
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsBitmap_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses the boundary as an int; an int coming back is cast without range checks, so
  /// an undefined value still comes back as a TextProgression.
  /// </summary>
  public CSubtitleGraphicsRegion.TextProgression progression {
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableRegion_progression_set(swigCPtr, (int)value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_progression_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return (CSubtitleGraphicsRegion.TextProgression)ret;
    } 
  }

  /// <summary>
  /// Sends and receives the alignment as an int in the same way as progression, with no range check
  /// on the way back.
  /// </summary>
  public CSubtitleGraphicsRegion.TextAlignment alignment {
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableRegion_alignment_set(swigCPtr, (int)value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_alignment_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return (CSubtitleGraphicsRegion.TextAlignment)ret;
    } 
  }

  /// <summary>
  /// Sends and receives the overflow setting as an int, like progression and alignment.
  /// </summary>
  public CSubtitleGraphicsRegion.TextOverflow overflow {
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableRegion_overflow_set(swigCPtr, (int)value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_overflow_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return (CSubtitleGraphicsRegion.TextOverflow)ret;
    } 
  }

  /// <summary>
  /// Passes the roll-up mode through as a plain int in both directions, with no validation on the
  /// managed side.
  /// </summary>
  public int rollUpMode {
    set {
      ModulePINVOKE.CSubtitleGraphicsMutableRegion_rollUpMode_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_rollUpMode_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native region and passes true, so this wrapper owns it and Dispose deletes it.
  /// </summary>
  public CSubtitleGraphicsMutableRegion() : this(ModulePINVOKE.new_CSubtitleGraphicsMutableRegion__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned native region from an existing one; a null region is sent as a zero pointer.
  /// </summary>
  public CSubtitleGraphicsMutableRegion(CSubtitleGraphicsRegion region) : this(ModulePINVOKE.new_CSubtitleGraphicsMutableRegion__SWIG_1(CSubtitleGraphicsRegion.getCPtr(region)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetStringCount() {
    int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetStringCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a read-only string wrapper that does not own its memory, or null when the native call
  /// returns a zero pointer.
  /// </summary>
  public override CSubtitleGraphicsString GetString(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetString(swigCPtr, index);
    CSubtitleGraphicsString ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsString(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetString, but the non-owning wrapper allows the string to be edited in place inside
  /// this region.
  /// </summary>
  public CSubtitleGraphicsMutableString GetMutableString(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetMutableString(swigCPtr, index);
    CSubtitleGraphicsMutableString ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsMutableString(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reaches the same list type as the strings property through a separate native entry point; the
  /// result is non-owning, and a zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t GetStrings() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetStrings(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CSubtitleGraphicsMutableString_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload is chosen by the argument's static type at compile time; the Result wrapper is
  /// created with true, so the caller owns it.
  /// </summary>
  public Result AddString(CSubtitleGraphicsString string_) {
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsMutableRegion_AddString__SWIG_0(swigCPtr, CSubtitleGraphicsString.getCPtr(string_)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chosen when the argument's static type is CSubtitleGraphicsMutableString, and it calls a
  /// different native entry point from the overload above.
  /// </summary>
  public Result AddString(CSubtitleGraphicsMutableString string_) {
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsMutableRegion_AddString__SWIG_1(swigCPtr, CSubtitleGraphicsMutableString.getCPtr(string_)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native bitmap count, so for a new region GetBitmap indices run from 0 to this
  /// count minus one.
  /// </summary>
  public override int GetBitmapCount() {
    int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetBitmapCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning bitmap wrapper, or null on a zero native pointer.
  /// </summary>
  public override CSubtitleGraphicsBitmap GetBitmap(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetBitmap(swigCPtr, index);
    CSubtitleGraphicsBitmap ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsBitmap(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned Result from the native add; it adds through a native call instead of going
  /// through the bitmaps list wrapper.
  /// </summary>
  public Result AddBitmap(CSubtitleGraphicsBitmap bitmap) {
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsMutableRegion_AddBitmap(swigCPtr, CSubtitleGraphicsBitmap.getCPtr(bitmap)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All four values are written by the native call through out parameters, and the pending check
  /// runs after they are set.
  /// </summary>
  public override void GetBackgroundRectangle(out double x, out double y, out double width, out double height) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetBackgroundRectangle(swigCPtr, out x, out y, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the four doubles to the native region unchanged; the managed side does no checks on
  /// size or sign.
  /// </summary>
  public void SetBackgroundRectangle(double x, double y, double width, double height) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_SetBackgroundRectangle(swigCPtr, x, y, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads each colour channel as a byte, so every value falls in the range 0 to 255.
  /// </summary>
  public override void GetBackgroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetBackgroundColor(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The byte parameters already limit each channel to 0 to 255 before the call.
  /// </summary>
  public void SetBackgroundColor(byte red, byte green, byte blue, byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_SetBackgroundColor(swigCPtr, red, green, blue, alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the foreground rectangle through out parameters, like GetBackgroundRectangle.
  /// </summary>
  public override void GetForegroundRectangle(out double x, out double y, out double width, out double height) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetForegroundRectangle(swigCPtr, out x, out y, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the foreground rectangle to the native region without checks.
  /// </summary>
  public void SetForegroundRectangle(double x, double y, double width, double height) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_SetForegroundRectangle(swigCPtr, x, y, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The order is top, bottom, left, right, which differs from the x, y, width, height order used
  /// for rectangles.
  /// </summary>
  public override void GetPadding(out double top, out double bottom, out double left, out double right) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetPadding(swigCPtr, out top, out bottom, out left, out right);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the same top, bottom, left, right order as GetPadding.
  /// </summary>
  public void SetPadding(double top, double bottom, double left, double right) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_SetPadding(swigCPtr, top, bottom, left, right);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other getters, the returned CString is created with true, so the caller owns that
  /// native text.
  /// </summary>
  public override CString GetText() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetText(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // ret is passed by reference so AutoUpcast can replace it before it is returned; this runs
    // before the pending check.
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a different native entry point from the progression property getter, but converts the
  /// int back to the enum in the same way.
  /// </summary>
  public override CSubtitleGraphicsRegion.TextProgression GetTextProgression() {
    int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetTextProgression(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (CSubtitleGraphicsRegion.TextProgression)ret;
  }

  /// <summary>
  /// Sends the progression as an int through its own native setter.
  /// </summary>
  public void SetTextProgression(CSubtitleGraphicsRegion.TextProgression progression) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_SetTextProgression(swigCPtr, (int)progression);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleGraphicsRegion.TextAlignment GetTextAlignment() {
    int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetTextAlignment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (CSubtitleGraphicsRegion.TextAlignment)ret;
  }

  public void SetTextAlignment(CSubtitleGraphicsRegion.TextAlignment alignment) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_SetTextAlignment(swigCPtr, (int)alignment);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native overload _SWIG_0 returns the current setting as an int, which is cast back to the
  /// enum.
  /// </summary>
  public override CSubtitleGraphicsRegion.TextOverflow GetTextOverflow() {
    int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetTextOverflow__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (CSubtitleGraphicsRegion.TextOverflow)ret;
  }

  /// <summary>
  /// Forwards the given value as an int to the _SWIG_1 native overload and returns nothing.
  /// </summary>
  public void GetTextOverflow(CSubtitleGraphicsRegion.TextOverflow overflow) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetTextOverflow__SWIG_1(swigCPtr, (int)overflow);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native roll-up mode as an int, through a different entry point from the rollUpMode
  /// property.
  /// </summary>
  public override int GetRollUpMode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsMutableRegion_GetRollUpMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the mode through unchanged as an int.
  /// </summary>
  public void SetRollUpMode(int mode) {
    ModulePINVOKE.CSubtitleGraphicsMutableRegion_SetRollUpMode(swigCPtr, mode);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
