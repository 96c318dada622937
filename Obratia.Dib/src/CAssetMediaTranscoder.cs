namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps one native transcoder object held by pointer; every method passes that pointer to a
/// ModulePINVOKE function and, if the native side left a pending exception, throws it instead of
/// returning.
/// </summary>
public class CAssetMediaTranscoder : CObject, IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef tied to this wrapper, so the wrapper is not collected
  /// while a native call is using the pointer; it is zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native object; it is cleared before the delete, so a second
  /// disposal cannot delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The pointer is stored without a zero check; cMemoryOwn decides whether Dispose will delete the
  /// native object.
  /// </summary>
  public CAssetMediaTranscoder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so native calls can take an absent argument.
  /// </summary>
  public static HandleRef getCPtr(CAssetMediaTranscoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees an owned native object that was never disposed explicitly.
  /// </summary>
  ~CAssetMediaTranscoder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer need not run.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes disposal so that concurrent Dispose calls cannot both see a live owned pointer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetMediaTranscoder(swigCPtr);
        }
        // Reset even when not owned, so later Dispose calls skip this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for the pointer of the CObject interface view of the current handle.
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CAssetMediaTranscoder_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  public static void AutoUpcast(ref CAssetMediaTranscoder dibObject) {
  }

  /// <summary>
  /// A null input yields null; otherwise Acquire is called on the source before a second, owning
  /// wrapper is built over its interface pointer, so that wrapper's Dispose pairs with that
  /// Acquire.
  /// </summary>
  public static CAssetMediaTranscoder Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetMediaTranscoder upcastedObject = new CAssetMediaTranscoder(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  /// <summary>
  /// Builds a new debug view on every read.
  /// </summary>
  public object DebugProperties {
        get {
            return Module.DebugProperties.Create(this);
        }
  }

  /// <summary>
  /// State codes read once from the native side when the type initializes; compare them with
  /// GetState.
  /// </summary>
  public static readonly uint Idle = ModulePINVOKE.CAssetMediaTranscoder_Idle_get();
  public static readonly uint Active = ModulePINVOKE.CAssetMediaTranscoder_Active_get();
  public static readonly uint Failed = ModulePINVOKE.CAssetMediaTranscoder_Failed_get();
  public static readonly uint Complete = ModulePINVOKE.CAssetMediaTranscoder_Complete_get();
  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetMediaTranscoder_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetMediaTranscoder_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetReaderTimeScale() {
    long ret = ModulePINVOKE.CAssetMediaTranscoder_GetReaderTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint GetState() {
    uint ret = ModulePINVOKE.CAssetMediaTranscoder_GetState(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsFinished() {
    bool ret = ModulePINVOKE.CAssetMediaTranscoder_IsFinished(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetReportProgress(bool value) {
    ModulePINVOKE.CAssetMediaTranscoder_SetReportProgress(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetIsPassThrough(bool value) {
    ModulePINVOKE.CAssetMediaTranscoder_SetIsPassThrough(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CFourList GetPreferredFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetMediaTranscoder_GetPreferredFormats(swigCPtr);
    // A zero pointer maps to null; otherwise the returned list is wrapped as owned and freed when
    // disposed.
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetMediaTranscoder_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetMediaTranscoder_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides Object.GetHashCode; calls made through an
  /// object reference still reach the base method.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetMediaTranscoder_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides Object.ToString and returns a native string wrapper, null when the native result is
  /// zero.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAssetMediaTranscoder_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded to the native object; Upcast calls the CObject counterpart before taking ownership.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAssetMediaTranscoder_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetMediaTranscoder_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native count directly, with no caching on this side.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetMediaTranscoder_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
