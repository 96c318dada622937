/*
 * Exposes a native video writer to managed code. It is built from the output CVideoProperties,
 * given a format from GetFormats and a container through SetContainer. It then accepts frames
 * through WriteSample between Begin and End, and reports progress through IsReady and
 * GetBytesWritten. Unlike the reader, it has no wrapper base class: it keeps its own ownership
 * flag and finalizer, and implements the CObject interface itself. Each call forwards the native
 * pointer and then rethrows any exception the native side left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAssetVideoWriter : CObject, System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. Dispose sets it to
  /// false before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  public CAssetVideoWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalisation follows the same path as an explicit Dispose. A wrapper that is never disposed
  /// still deletes an owned native object when collected.
  /// </summary>
  ~CAssetVideoWriter() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize runs after the native object is released, so the finalizer does not repeat
  /// the work.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises disposal. Ownership is cleared before delete_CAssetVideoWriter, so only
  /// the first call on an owning wrapper deletes. Later calls find a zero handle and do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editors and reachable only through a CObject reference. It asks the native side
  /// for the CObject interface pointer of this writer. Upcast relies on it to wrap objects of other
  /// types.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAssetVideoWriter_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CAssetVideoWriter dibObject) {
  }
/// <summary>
/// Acquire is called on the source before a second owning wrapper is created over its interface
/// pointer. Each wrapper then disposes through its own handle.
/// </summary>
public static CAssetVideoWriter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetVideoWriter downcastObject = new CAssetVideoWriter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref downcastObject);
    return downcastObject;
  }
  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The native object is created and owned by this wrapper before the pending-exception check. If
  /// an exception is thrown, the allocated handle is left to the finalizer.
  /// </summary>
  public CAssetVideoWriter(CVideoProperties outputProperties) : this(ModulePINVOKE.new_CAssetVideoWriter(CVideoProperties.getCPtr(outputProperties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CVideoProperties GetOutputProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoWriter_GetOutputProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoWriter_GetFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoWriter_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoWriter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoWriter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CVideoProperties GetInputProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoWriter_GetInputProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReady() {
    bool ret = ModulePINVOKE.CAssetVideoWriter_IsReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sample is passed as a handle with no ownership change. A null sample reaches native code
  /// as a zero pointer.
  /// </summary>
  public virtual Result WriteSample(CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoWriter_WriteSample(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CContainerWriter GetContainerWriter() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoWriter_GetContainerWriter(swigCPtr);
    CContainerWriter ret = (cPtr == IntPtr.Zero) ? null : new CContainerWriter(cPtr, true);
CContainerWriter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetBytesWritten() {
    long ret = ModulePINVOKE.CAssetVideoWriter_GetBytesWritten(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed through unchecked alongside the container handle.
  /// </summary>
  public void SetContainer(CContainerWriter containerWriter, int index) {
    ModulePINVOKE.CAssetVideoWriter_SetContainer(swigCPtr, CContainerWriter.getCPtr(containerWriter), index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetVideoWriter_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetVideoWriter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetVideoWriter_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoWriter_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act only on the native object. None of them changes
  /// swigCMemOwn or the stored handle, so Dispose still deletes an owned object afterwards.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAssetVideoWriter_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetVideoWriter_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetVideoWriter_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
