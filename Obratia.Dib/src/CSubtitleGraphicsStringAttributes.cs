/*
 * Wraps a native subtitle string-attributes object behind a pointer held in a HandleRef, and
 * forwards each getter and setter for foreground colour, background colour and padding to a
 * ModulePINVOKE call. After every native call it checks SWIGPendingException and rethrows any
 * error the native side recorded, so failures surface as managed exceptions. The native object is
 * deleted only when swigCMemOwn is true, either by an explicit Dispose or by the finalizer. Every
 * member except getCPtr needs that pointer to still be set.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CSubtitleGraphicsStringAttributes : CObject, IDisposable {
  /// <summary>
  /// Native pointer. The HandleRef keeps this wrapper reachable during each call that receives it,
  /// and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CSubtitleGraphicsStringAttributes(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so callers can pass a missing object to native code without a
  /// separate check.
  /// </summary>
  public static HandleRef getCPtr(CSubtitleGraphicsStringAttributes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleGraphicsStringAttributes() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps concurrent Dispose calls from both deleting the object. A wrapper that does not
  /// own the object only drops its pointer and leaves the native object alive.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsStringAttributes(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSubtitleGraphicsStringAttributes_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Values 0, 1 and 2 cross to native code as plain ints through SetPaddingType and come back the
  /// same way. A native value outside this range still casts without error.
  /// </summary>
  public enum PaddingType {
    PaddingType_Default = 0,
    PaddingType_Fit,
    PaddingType_FullStripe
  }

  /// <summary>
  /// Creates a new native object and owns it, so Dispose will delete it.
  /// </summary>
  public CSubtitleGraphicsStringAttributes() : this(ModulePINVOKE.new_CSubtitleGraphicsStringAttributes(), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each channel is one byte (0–255), filled from the native object's current foreground colour.
  /// </summary>
  public void GetForegroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsStringAttributes_GetForegroundColor(swigCPtr, out red, out green, out blue, out alpha);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetForegroundColor(byte red, byte green, byte blue, byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsStringAttributes_SetForegroundColor(swigCPtr, red, green, blue, alpha);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetBackgroundColor(out byte red, out byte green, out byte blue, out byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsStringAttributes_GetBackgroundColor(swigCPtr, out red, out green, out blue, out alpha);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBackgroundColor(byte red, byte green, byte blue, byte alpha) {
    ModulePINVOKE.CSubtitleGraphicsStringAttributes_SetBackgroundColor(swigCPtr, red, green, blue, alpha);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleGraphicsStringAttributes.PaddingType GetPaddingType() {
    int ret = ModulePINVOKE.CSubtitleGraphicsStringAttributes_GetPaddingType(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (CSubtitleGraphicsStringAttributes.PaddingType)ret;
  }

  public void SetPaddingType(CSubtitleGraphicsStringAttributes.PaddingType t) {
    ModulePINVOKE.CSubtitleGraphicsStringAttributes_SetPaddingType(swigCPtr, (int)t);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleGraphicsStringAttributes_GetCObjectType(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleGraphicsStringAttributes_IsType(swigCPtr, type);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsStringAttributes_GetHashCode(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned native string as owned, so disposing the CString frees it. A zero pointer
  /// yields null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsStringAttributes_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// CSubtitleIndexer.Upcast and CSubtitleProperties.Upcast call Acquire on the source object
  /// before creating an owning wrapper of the same native object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleGraphicsStringAttributes_Acquire(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleGraphicsStringAttributes_Release(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count as the native object reports it; reading it does not change it.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleGraphicsStringAttributes_GetReferences(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
