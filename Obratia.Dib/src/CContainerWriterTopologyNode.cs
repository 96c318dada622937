/*
 * Wraps a native topology node built around a container writer, exposing it as a CTopologyNode
 * whose operations each forward to a matching native function in ModulePINVOKE. The managed object
 * keeps two views of one native pointer: swigCPtr for this class's calls, and the upcast pointer
 * handed to the base constructor for CTopologyNode's own calls. Each method passes swigCPtr to the
 * native side, then checks whether native code left an exception pending and throws it on the
 * managed thread, so native errors surface as ordinary exceptions once the call has returned.
 * Objects handed back by native code are wrapped in fresh managed objects, most of which own their
 * pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CContainerWriterTopologyNode : CTopologyNode {
  /// <summary>
  /// Native pointer typed for this class. HandleRef keeps this wrapper reachable for the duration
  /// of a native call that uses it. Dispose sets it to zero, so any later call passes a null
  /// pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the same pointer after the native upcast conversion, while this class keeps the
  /// unconverted one. The ownership flag goes to the base, so it is set only once.
  /// </summary>
  public CContainerWriterTopologyNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerWriterTopologyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object yields a zero handle, so callers can pass a missing node straight to a native
  /// function without a null check.
  /// </summary>
  public static HandleRef getCPtr(CContainerWriterTopologyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the native delete, so a second Dispose or a later finalizer run
  /// finds nothing left to free. The handle is zeroed even when this wrapper never owned it.
  /// swigCMemOwn is the base class's field, so by the time base.Dispose runs it already sees the
  /// object as not owned. The lock keeps two threads from deleting the same pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerWriterTopologyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has an empty body. Upcast and the methods that return this type still call it.
  /// </summary>
  public static void AutoUpcast(ref CContainerWriterTopologyNode dibObject)
  {
  }

  /// <summary>
  /// Turns any CObject into this wrapper. A null input gives null. Acquire adds a native reference
  /// before the new wrapper takes ownership of the handle, so the new wrapper holds a reference
  /// separate from the one behind dibObject. No type check happens here, so the caller must already
  /// know the object is this kind of node.
  /// </summary>
  public static CContainerWriterTopologyNode Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CContainerWriterTopologyNode derived = new CContainerWriterTopologyNode(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Creates the native node around writer. A null writer reaches native code as a zero pointer.
  /// Any native error is thrown only after the wrapper's fields have been set.
  /// </summary>
  public CContainerWriterTopologyNode(CContainerWriter writer) : this(ModulePINVOKE.new_CContainerWriterTopologyNode(CContainerWriter.getCPtr(writer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CContainerWriter GetContainerWriter() {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterTopologyNode_GetContainerWriter(swigCPtr);
    // A zero pointer becomes null. Otherwise the writer wrapper owns its pointer and frees it when
    // disposed, so each call returns an object the caller should dispose.
    CContainerWriter ret = (cPtr == IntPtr.Zero) ? null : new CContainerWriter(cPtr, true);
    CContainerWriter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Begin() {
    ModulePINVOKE.CContainerWriterTopologyNode_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void End() {
    ModulePINVOKE.CContainerWriterTopologyNode_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CContainerWriterTopologyNode_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CContainerWriterTopologyNode_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void AddInputMedia(CMediaProperties properties) {
    ModulePINVOKE.CContainerWriterTopologyNode_AddInputMedia(swigCPtr, CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is passed through unchecked. Native code decides what an out-of-range index means,
  /// reporting it as null or as a pending exception.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterTopologyNode_GetInputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsInputMediaReady(int index) {
    bool ret = ModulePINVOKE.CContainerWriterTopologyNode_IsInputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForInputMedia() {
    bool ret = ModulePINVOKE.CContainerWriterTopologyNode_WaitForInputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t GetAvailableOutputMedia(int track) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterTopologyNode_GetAvailableOutputMedia(swigCPtr, track);
    // Unlike the other returned objects, this list wrapper is created as not owning its pointer,
    // so disposing it never frees the native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CContainerWriterTopologyNode_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with GetInputMedia, each call builds a new owning wrapper, or returns null when native code
  /// returns zero.
  /// </summary>
  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterTopologyNode_GetOutputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsOutputMediaReady(int index) {
    bool ret = ModulePINVOKE.CContainerWriterTopologyNode_IsOutputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForOutputMedia() {
    bool ret = ModulePINVOKE.CContainerWriterTopologyNode_WaitForOutputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void WriteSample(int index, CMediaSample sample) {
    ModulePINVOKE.CContainerWriterTopologyNode_WriteSample(swigCPtr, index, CMediaSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning sample wrapper, or null on a zero pointer, so the caller is
  /// responsible for disposing every sample read.
  /// </summary>
  public override CMediaSample ReadSample(int index) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterTopologyNode_ReadSample(swigCPtr, index);
    CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
    CMediaSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, when the class is first initialized, and never refreshed
  /// afterwards.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.CContainerWriterTopologyNode_Type_get();
}

}
