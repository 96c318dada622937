/*
 * Wraps a native topology node built around one CMediaFilter, adding access to that filter and
 * overriding CTopologyNode's stream, media and sample calls with native entry points. Each wrapper
 * holds two handles to the same object: its own derived pointer in swigCPtr and the upcast pointer
 * held by the base class. Every call forwards the derived pointer and then rethrows any pending
 * native exception. Returned media properties and samples are owning wrappers, while the list of
 * available output media is not. Upcast turns any CObject into this type, taking a native
 * reference first.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMediaFilterTopologyNode : CTopologyNode {
  /// <summary>
  /// Derived-type pointer, used by every call in this class; the base keeps its own converted
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after CMediaFilterTopologyNode_SWIGUpcast converts it, together
  /// with the ownership flag. This is why swigCMemOwn is read from the base here.
  /// </summary>
  public CMediaFilterTopologyNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMediaFilterTopologyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaFilterTopologyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the derived delete entry only when owned, clearing swigCMemOwn first. It then
  /// zeroes this handle and calls base.Dispose, which sees the flag already false. Example:
  /// disposing an owned node once gives one native delete; a second call finds swigCPtr zero and
  /// skips the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaFilterTopologyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty, so the reference passed in is left unchanged.
  /// </summary>
  public new static void AutoUpcast(ref CMediaFilterTopologyNode dibObject) {
  }

  public new static CMediaFilterTopologyNode Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Raises the native reference count before a second owning wrapper is made over the same
    // object, so dibObject and target each stand for one reference.
    dibObject.Acquire();
    // No type check is made on the pointer from GetInterfaceCPtr, so the caller must pass an
    // object that really is this node type.
    CMediaFilterTopologyNode target = new CMediaFilterTopologyNode((dibObject != null) ? (dibObject.GetInterfaceCPtr()).Handle : IntPtr.Zero, true);
    CMediaFilterTopologyNode.AutoUpcast(ref target);
    return target;
  }

  public object DebugProperties {
    // A new debug view is created on every read.
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a new native node for filter that this wrapper owns. A null filter is sent as a null
  /// pointer.
  /// </summary>
  public CMediaFilterTopologyNode(CMediaFilter filter) : this(ModulePINVOKE.new_CMediaFilterTopologyNode(CMediaFilter.getCPtr(filter)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMediaFilter GetMediaFilter() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterTopologyNode_GetMediaFilter(swigCPtr);
    CMediaFilter ret = (cPtr == IntPtr.Zero) ? null : new CMediaFilter(cPtr, true);
    CMediaFilter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Begin() {
    ModulePINVOKE.CMediaFilterTopologyNode_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void End() {
    ModulePINVOKE.CMediaFilterTopologyNode_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CMediaFilterTopologyNode_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CMediaFilterTopologyNode_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void AddInputMedia(CMediaProperties properties) {
    ModulePINVOKE.CMediaFilterTopologyNode_AddInputMedia(swigCPtr, CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is passed on unchecked. A zero pointer becomes null; otherwise the result is an
  /// owning wrapper built before the pending-exception check.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterTopologyNode_GetInputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsInputMediaReady(int index) {
    bool ret = ModulePINVOKE.CMediaFilterTopologyNode_IsInputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any waiting happens inside the native call, which holds the calling thread until it returns.
  /// </summary>
  public override bool WaitForInputMedia() {
    bool ret = ModulePINVOKE.CMediaFilterTopologyNode_WaitForInputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped without ownership, so disposing the result never deletes the native list.
  /// </summary>
  public override SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t GetAvailableOutputMedia(int track) {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterTopologyNode_GetAvailableOutputMedia(swigCPtr, track);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CMediaFilterTopologyNode_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterTopologyNode_GetOutputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsOutputMediaReady(int index) {
    bool ret = ModulePINVOKE.CMediaFilterTopologyNode_IsOutputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForOutputMedia() {
    bool ret = ModulePINVOKE.CMediaFilterTopologyNode_WaitForOutputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// sample is passed as its native pointer, and a null sample becomes a null pointer.
  /// </summary>
  public override void WriteSample(int index, CMediaSample sample) {
    ModulePINVOKE.CMediaFilterTopologyNode_WriteSample(swigCPtr, index, CMediaSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CMediaSample ReadSample(int index) {
    IntPtr cPtr = ModulePINVOKE.CMediaFilterTopologyNode_ReadSample(swigCPtr, index);
    // An owning wrapper, or null for a zero pointer. If an exception is pending, the wrapper is
    // dropped and left to its finalizer.
    CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
    CMediaSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once at class initialization. Unlike CMediaFilterList.Type, this field is an int.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.CMediaFilterTopologyNode_Type_get();
}

}
