/*
 * Wraps a native subtitle region that holds indexed strings and bitmaps together with rectangles,
 * colours, padding and text layout settings. Nearly every method passes swigCPtr to a
 * ModulePINVOKE entry point and rethrows any exception the native call left pending. Strings and
 * bitmaps returned by index are wrapped without ownership, while CString results own their native
 * memory. Rendered bounds and offsets can be read and also written. Disposal, whether explicit or
 * through the finalizer, deletes the native region only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleGraphicsRegion : CObject, IDisposable {
  /// <summary>
  /// The native pointer used by every call. After disposal it is a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native region. It is protected so subclasses can read
  /// and clear it in their own Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer without any native call. Passing false for cMemoryOwn gives a borrowed
  /// wrapper that Dispose never deletes.
  /// </summary>
  public CSubtitleGraphicsRegion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleGraphicsRegion obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleGraphicsRegion() {
    // Runs only when Dispose() was never called, because Dispose() suppresses finalization.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check together ensure that repeated or concurrent calls delete
    // the native region at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later pass can delete the region again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsRegion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion and reachable only through a CObject reference. It passes the
  /// raw handle rather than the HandleRef, and it wraps the returned pointer with this object,
  /// which keeps the wrapper reachable while the handle is in use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsRegion_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, cPtr);
  }

  public virtual int GetStringCount() {
    int ret = ModulePINVOKE.CSubtitleGraphicsRegion_GetStringCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsString GetString(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsRegion_GetString(swigCPtr, index);
    // Wrapped with cMemoryOwn false, so disposing the returned object does not delete the native
    // string. A zero pointer gives null. The index is not checked here, so any range check is left
    // to the native call.
    CSubtitleGraphicsString ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsString(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString GetText() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsRegion_GetText(swigCPtr);
    // The returned CString owns its native memory, unlike the borrowed wrappers from GetString and
    // GetBitmap.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetBitmapCount() {
    int ret = ModulePINVOKE.CSubtitleGraphicsRegion_GetBitmapCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsBitmap GetBitmap(int index) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsRegion_GetBitmap(swigCPtr, index);
    // Same ownership as GetString: the bitmap is borrowed, and a zero pointer gives null.
    CSubtitleGraphicsBitmap ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsBitmap(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void GetBackgroundRectangle(out double x, out double y, out double width, out double height) {
    // The outputs come in the order x, y, width, height, which is the same order used by the
    // foreground rectangle and rendered bounds methods.
    ModulePINVOKE.CSubtitleGraphicsRegion_GetBackgroundRectangle(swigCPtr, out x, out y, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void GetBackgroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsRegion_GetBackgroundColor(swigCPtr, out red, out green, out blue, out alpha);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void GetForegroundRectangle(out double x, out double y, out double width, out double height) {
    ModulePINVOKE.CSubtitleGraphicsRegion_GetForegroundRectangle(swigCPtr, out x, out y, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void GetPadding(out double top, out double bottom, out double left, out double right) {
    // The order is top, bottom, left, right, which matches the padding methods of the subtitle
    // string classes.
    ModulePINVOKE.CSubtitleGraphicsRegion_GetPadding(swigCPtr, out top, out bottom, out left, out right);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CSubtitleGraphicsRegion.TextProgression GetTextProgression() {
    // A native int that has no TextProgression member is still returned, as a raw enum value.
    CSubtitleGraphicsRegion.TextProgression ret = (CSubtitleGraphicsRegion.TextProgression)ModulePINVOKE.CSubtitleGraphicsRegion_GetTextProgression(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsRegion.TextAlignment GetTextAlignment() {
    CSubtitleGraphicsRegion.TextAlignment ret = (CSubtitleGraphicsRegion.TextAlignment)ModulePINVOKE.CSubtitleGraphicsRegion_GetTextAlignment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsRegion.TextOverflow GetTextOverflow() {
    CSubtitleGraphicsRegion.TextOverflow ret = (CSubtitleGraphicsRegion.TextOverflow)ModulePINVOKE.CSubtitleGraphicsRegion_GetTextOverflow(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-virtual. It reads back the same four values that SetRenderedBounds and
  /// UpdateRenderedBounds take, in the same order.
  /// </summary>
  public void GetRenderedBounds(out double x, out double y, out double width, out double height) {
    ModulePINVOKE.CSubtitleGraphicsRegion_GetRenderedBounds(swigCPtr, out x, out y, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as a plain int, not mapped to any enum.
  /// </summary>
  public virtual int GetRollUpMode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsRegion_GetRollUpMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRenderedBounds(double x, double y, double width, double height) {
    ModulePINVOKE.CSubtitleGraphicsRegion_SetRenderedBounds(swigCPtr, x, y, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateRenderedBounds(double x, double y, double width, double height) {
    ModulePINVOKE.CSubtitleGraphicsRegion_UpdateRenderedBounds(swigCPtr, x, y, width, height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns two values through out parameters, while SetOffsets takes x and y as inputs.
  /// </summary>
  public void ApplyOffsets(out double x, out double y) {
    ModulePINVOKE.CSubtitleGraphicsRegion_ApplyOffsets(swigCPtr, out x, out y);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetOffsets(out double x, out double y) {
    ModulePINVOKE.CSubtitleGraphicsRegion_GetOffsets(swigCPtr, out x, out y);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOffsets(double x, double y) {
    ModulePINVOKE.CSubtitleGraphicsRegion_SetOffsets(swigCPtr, x, y);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleGraphicsRegion_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleGraphicsRegion_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so it hides object.GetHashCode instead of overriding it. Dictionaries and any
  /// caller holding an object reference still get the inherited hash.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsRegion_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This hides object.ToString instead of overriding it. Calls through an object reference,
  /// including string formatting, get the inherited string and not this CString, which owns its
  /// native memory.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsRegion_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void Acquire() {
    ModulePINVOKE.CSubtitleGraphicsRegion_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CSubtitleGraphicsRegion_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleGraphicsRegion_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The members take the values 0, 1 and 2 in declaration order, and those are the ints
  /// GetTextProgression casts from. Reordering the members changes how native values are read.
  /// </summary>
  public enum TextProgression {
    TextProgression_TopToBottom,
    TextProgression_RightToLeft,
    TextProgression_LeftToRight
  }

  /// <summary>
  /// Values 0, 1 and 2 in declaration order, cast directly from the int the native side returns in
  /// GetTextAlignment.
  /// </summary>
  public enum TextAlignment {
    TextAlignment_TopLeft,
    TextAlignment_BottomRight,
    TextAlignment_Center
  }

  /// <summary>
  /// Hidden is 0 and Visible is 1, matched against the int that GetTextOverflow receives.
  /// </summary>
  public enum TextOverflow {
    TextOverflow_Hidden,
    TextOverflow_Visible
  }

  /// <summary>
  /// The members take 0, 1 and 2 in declaration order.
  /// </summary>
  public enum ColorOverrideMode {
    ColorOverrideMode_All,
    ColorOverrideMode_Opaque,
    ColorOverrideMode_Transparent
  }
}
}
