/*
 * Wraps a native composition-track object behind a handle, so managed code can read and set its
 * index, length, type and edit rate, and add or fetch its segments. Each member passes the stored
 * handle to a ModulePINVOKE entry point. It then checks ModulePINVOKE.SWIGPendingException and
 * rethrows any exception the native side queued during that call. The ownership flag set at
 * construction decides whether disposal deletes the native object. After disposal the handle is
 * zero, so later calls pass a null pointer.
 */
namespace Obratia.Dib
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

public class CCompositionTrackDetails : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until a native
  /// call that uses it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; it is cleared before the
  /// delete, so the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CCompositionTrackDetails(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native entry point receives a null pointer instead
  /// of managed code throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CCompositionTrackDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCompositionTrackDetails() {
    Dispose(disposing: false);
  }

  public void Dispose() {
    Dispose(disposing: true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs from both Dispose() and the finalizer, and the lock serialises them. Zeroing the handle
  /// makes any later run skip the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCompositionTrackDetails(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member: asks the native side for this object's CObject interface pointer and
  /// returns it in a plain HandleRef, which nothing here deletes.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CCompositionTrackDetails_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new native object for trackIndex and takes ownership of it, so Dispose or the
  /// finalizer deletes it.
  /// </summary>
  public CCompositionTrackDetails(uint trackIndex) : this(ModulePINVOKE.new_CCompositionTrackDetails(trackIndex), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddTrackSegment(CSegmentData segment) {
    ModulePINVOKE.CCompositionTrackDetails_AddTrackSegment(swigCPtr, CSegmentData.getCPtr(segment));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer becomes null. Otherwise the result is an owning CSegmentData, passed by
  /// ref to CSegmentData.AutoUpcast, which may replace it before it is returned.
  /// </summary>
  public CSegmentData GetTrackSegment(int segment) {
    IntPtr cPtr = ModulePINVOKE.CCompositionTrackDetails_GetTrackSegment(swigCPtr, segment);
    CSegmentData ret = (cPtr == IntPtr.Zero) ? null : new CSegmentData(cPtr, true);
    CSegmentData.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTrackSegmentCount() {
    int ret = ModulePINVOKE.CCompositionTrackDetails_GetTrackSegmentCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetTrackIndex() {
    uint ret = ModulePINVOKE.CCompositionTrackDetails_GetTrackIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTrackLength() {
    long ret = ModulePINVOKE.CCompositionTrackDetails_GetTrackLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTrackLength(long length) {
    ModulePINVOKE.CCompositionTrackDetails_SetTrackLength(swigCPtr, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetTrackType() {
    uint ret = ModulePINVOKE.CCompositionTrackDetails_GetTrackType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTrackType(uint type) {
    ModulePINVOKE.CCompositionTrackDetails_SetTrackType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rational32 GetTrackEditRate() {
    // The edit rate is wrapped as an owning Rational32 with no zero-pointer check, so this getter
    // never returns null.
    Rational32 ret = new Rational32(ModulePINVOKE.CCompositionTrackDetails_GetTrackEditRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes editRate's native pointer; a null editRate reaches the native call as a zero pointer.
  /// </summary>
  public void SetTrackEditRate(Rational32 editRate) {
    ModulePINVOKE.CCompositionTrackDetails_SetTrackEditRate(swigCPtr, Rational32.getCPtr(editRate));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CCompositionTrackDetails_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCompositionTrackDetails_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode: only calls through a
  /// CCompositionTrackDetails-typed reference reach the native hash, while code that goes through
  /// object gets the default one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CCompositionTrackDetails_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString, not string, and hides object.ToString in the same way; a zero native
  /// pointer becomes null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CCompositionTrackDetails_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object; none of them touches
  /// swigCMemOwn or the handle, so they work apart from Dispose.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CCompositionTrackDetails_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CCompositionTrackDetails_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CCompositionTrackDetails_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
