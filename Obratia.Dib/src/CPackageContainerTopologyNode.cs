/*
 * Wraps a native topology node that writes into a package container, so that it can act as a
 * CTopologyNode. Each method passes this object's own native handle to a ModulePINVOKE entry
 * point. It then rethrows any exception the native side left pending, so a native error surfaces
 * as a managed exception once the call returns. Returned containers, media properties and samples
 * are wrapped as owning wrappers, or come back as null for a zero pointer. The output media list
 * is the exception and is wrapped without ownership.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CPackageContainerTopologyNode : CTopologyNode {
  /// <summary>
  /// Pointer to the object at this class's native type. The base class keeps its own handle,
  /// converted to the node base type, and both point at the same native object.
  /// </summary>
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast entry point, while this class keeps the
  /// raw pointer. Each level therefore calls native code with the pointer type it expects.
  /// </summary>
  internal CPackageContainerTopologyNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageContainerTopologyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// call failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(CPackageContainerTopologyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock, deletes the native node only if this wrapper owns it. It clears the inherited
  /// ownership flag before the delete and zeroes the handle afterwards, so a repeated call skips
  /// the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageContainerTopologyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public new static void AutoUpcast(ref CPackageContainerTopologyNode dibObject) {}
  /// <summary>
  /// Returns null for null input. Acquire runs first because the new wrapper is created as owner of
  /// the same native object that the argument still wraps.
  /// </summary>
  new public static CPackageContainerTopologyNode Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CPackageContainerTopologyNode wrap = new CPackageContainerTopologyNode(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref wrap);
    return wrap;
  }
  public new object DebugProperties {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a native node bound to the given container; a null writer is passed as a zero pointer.
  /// The pending-exception check covers failures inside the native constructor.
  /// </summary>
  public CPackageContainerTopologyNode(Obratia.Dib.CPackageContainer writer) : this(ModulePINVOKE.new_CPackageContainerTopologyNode(Obratia.Dib.CPackageContainer.getCPtr(writer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call builds a new owning CPackageContainer wrapper around the pointer native code
  /// returns. A zero pointer gives null.
  /// </summary>
  public Obratia.Dib.CPackageContainer GetPackageContainer() {
    IntPtr cPtr = ModulePINVOKE.CPackageContainerTopologyNode_GetPackageContainer(swigCPtr);
    Obratia.Dib.CPackageContainer ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CPackageContainer(cPtr, true);
    Obratia.Dib.CPackageContainer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begin, End and IsEndOfStream only forward to native code; no state is kept on the managed
  /// side.
  /// </summary>
  public override void Begin() {
    ModulePINVOKE.CPackageContainerTopologyNode_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void End() {
    ModulePINVOKE.CPackageContainerTopologyNode_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CPackageContainerTopologyNode_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CPackageContainerTopologyNode_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void AddInputMedia(Obratia.Dib.CMediaProperties properties) {
    ModulePINVOKE.CPackageContainerTopologyNode_AddInputMedia(swigCPtr, Obratia.Dib.CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is passed through unchecked. Range handling, and any zero pointer that becomes null,
  /// comes from native code.
  /// </summary>
  public override Obratia.Dib.CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainerTopologyNode_GetInputMedia(swigCPtr, index);
    Obratia.Dib.CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMediaProperties(cPtr, true);
    Obratia.Dib.CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsInputMediaReady(int index) {
    bool ret = ModulePINVOKE.CPackageContainerTopologyNode_IsInputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForInputMedia() {
    bool ret = ModulePINVOKE.CPackageContainerTopologyNode_WaitForInputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, this wraps the list with the ownership flag set to false.
  /// </summary>
  public override SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t GetAvailableOutputMedia(int track) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainerTopologyNode_GetAvailableOutputMedia(swigCPtr, track);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CPackageContainerTopologyNode_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Obratia.Dib.CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainerTopologyNode_GetOutputMedia(swigCPtr, index);
    Obratia.Dib.CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMediaProperties(cPtr, true);
    Obratia.Dib.CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsOutputMediaReady(int index) {
    bool ret = ModulePINVOKE.CPackageContainerTopologyNode_IsOutputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForOutputMedia() {
    bool ret = ModulePINVOKE.CPackageContainerTopologyNode_WaitForOutputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null sample reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public override void WriteSample(int index, Obratia.Dib.CMediaSample sample) {
    ModulePINVOKE.CPackageContainerTopologyNode_WriteSample(swigCPtr, index, Obratia.Dib.CMediaSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new owning CMediaSample, or returns null when native
  /// code gives a zero pointer.
  /// </summary>
  public override Obratia.Dib.CMediaSample ReadSample(int index) {
    IntPtr cPtr = ModulePINVOKE.CPackageContainerTopologyNode_ReadSample(swigCPtr, index);
    Obratia.Dib.CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new Obratia.Dib.CMediaSample(cPtr, true);
    Obratia.Dib.CMediaSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized, and hides the base class's Type.
  /// </summary>
  public new static readonly int Type = ModulePINVOKE.CPackageContainerTopologyNode_Type_get();
}

}
