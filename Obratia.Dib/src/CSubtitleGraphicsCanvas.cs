/*
 * Wraps a native subtitle canvas: a width and height plus an indexed list of regions, and a merge
 * step that returns a Result. Every call forwards the stored handle to ModulePINVOKE and then
 * rethrows any exception the native side recorded. Regions from GetRegion are wrapped without
 * ownership, so disposing them never deletes the native region. Result objects from MergeRegions
 * are owned by the caller. The static Type value is read from native code when the class
 * initializes.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CSubtitleGraphicsCanvas : CObject, IDisposable {
  /// <summary>
  /// Native canvas pointer. It is zeroed on disposal, so calls after that pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Subclasses read and clear this flag in their own Dispose before calling the base one. That
  /// lets the object be deleted only once across the class chain.
  /// </summary>
  protected bool swigCMemOwn;

  public CSubtitleGraphicsCanvas(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleGraphicsCanvas obj) {
    // A null canvas maps to a zero handle. The data reference constructor relies on this when it
    // receives a null canvas.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleGraphicsCanvas() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSubtitleGraphicsCanvas_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero check make repeated or concurrent Dispose calls harmless. Only an
    // owning wrapper deletes the native canvas.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsCanvas(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void GetDimensions(out int width, out int height) {
    ModulePINVOKE.CSubtitleGraphicsCanvas_GetDimensions(swigCPtr, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetRegionCount() {
    int ret = ModulePINVOKE.CSubtitleGraphicsCanvas_GetRegionCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleGraphicsRegion GetRegion(int index) {
    // Index bounds are handled by the native call, not here. A zero pointer becomes null, and any
    // other pointer becomes a non-owning wrapper.
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsCanvas_GetRegion(swigCPtr, index);
    CSubtitleGraphicsRegion ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleGraphicsRegion(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result MergeRegions(bool force) {
    // Each overload reaches its own native entry point, so the parameterless form does not pass a
    // managed default for force. The Result wrapper owns the native result.
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsCanvas_MergeRegions__SWIG_0(swigCPtr, force), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result MergeRegions() {
    Result ret = new Result(ModulePINVOKE.CSubtitleGraphicsCanvas_MergeRegions__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleGraphicsCanvas_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once during static initialization, so the native library must be loadable before this
  /// class is first touched. Compare it with GetCObjectType or pass it to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CSubtitleGraphicsCanvas_Type_get();
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleGraphicsCanvas_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsCanvas_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsCanvas_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CSubtitleGraphicsCanvas_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleGraphicsCanvas_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleGraphicsCanvas_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
