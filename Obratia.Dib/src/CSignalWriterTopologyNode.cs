/*
 * Wraps a native topology node that takes its samples to a CSignalWriter. It reports and accepts
 * input media, reports output media, and moves samples through WriteSample and ReadSample by int
 * index. Each override forwards the stored handle to the matching ModulePINVOKE call, wraps any
 * returned pointer, and rethrows an exception left pending by the native side before returning.
 * The public constructor builds the node from a writer and owns it; Dispose deletes it at most
 * once and then calls CTopologyNode's Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSignalWriterTopologyNode : CTopologyNode {
  /// <summary>
  /// Native pointer as this exact type; CTopologyNode is given the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// SWIGUpcast converts cPtr for the base constructor, and cMemoryOwn decides whether Dispose
  /// deletes the native node.
  /// </summary>
  public CSignalWriterTopologyNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSignalWriterTopologyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  public static HandleRef getCPtr(CSignalWriterTopologyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock, the shared ownership flag is cleared before the native delete, so base.Dispose
  /// sees false; the zeroed handle makes a repeated call skip this block.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSignalWriterTopologyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has no body, so the reference passed in is left as it is.
  /// </summary>
  public static void AutoUpcast(ref CSignalWriterTopologyNode dibObject) {
  }

  /// <summary>
  /// Returns null for null. Otherwise Acquire is called on the source first, and its interface
  /// pointer is then wrapped with ownership true, so the new wrapper rests on its own acquisition.
  /// </summary>
  public static CSignalWriterTopologyNode Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSignalWriterTopologyNode result = new CSignalWriterTopologyNode(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Each read builds a new object through Module.DebugProperties.Create.
  /// </summary>
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The writer's handle goes to the native constructor, and a null writer arrives as a zero
  /// handle. The returned node is owned by this wrapper, and the pending-exception check runs only
  /// after that wrapping.
  /// </summary>
  public CSignalWriterTopologyNode(CSignalWriter writer) : this(ModulePINVOKE.new_CSignalWriterTopologyNode(CSignalWriter.getCPtr(writer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSignalWriter GetSignalWriter() {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterTopologyNode_GetSignalWriter(swigCPtr);
    // A zero pointer gives null; otherwise a new owning CSignalWriter is returned, a managed
    // object separate from the writer passed to the constructor.
    CSignalWriter ret = (cPtr == IntPtr.Zero) ? null : new CSignalWriter(cPtr, true);
    CSignalWriter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begin and End only forward to the native node; any state between them is kept on the native
  /// side.
  /// </summary>
  public override void Begin() {
    ModulePINVOKE.CSignalWriterTopologyNode_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void End() {
    ModulePINVOKE.CSignalWriterTopologyNode_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Answered by the native node; no managed state is consulted.
  /// </summary>
  public override bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CSignalWriterTopologyNode_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CSignalWriterTopologyNode_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null properties is sent as a zero handle; the native side records the media, and
  /// GetInputMediaCount reports the total.
  /// </summary>
  public override void AddInputMedia(CMediaProperties properties) {
    ModulePINVOKE.CSignalWriterTopologyNode_AddInputMedia(swigCPtr, CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owning wrapper for the media at index, or null for a zero pointer.
  /// </summary>
  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterTopologyNode_GetInputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-blocking check for one index; WaitForInputMedia covers all inputs and returns the native
  /// result.
  /// </summary>
  public override bool IsInputMediaReady(int index) {
    bool ret = ModulePINVOKE.CSignalWriterTopologyNode_IsInputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForInputMedia() {
    bool ret = ModulePINVOKE.CSignalWriterTopologyNode_WaitForInputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, so the returned wrapper does not own the native list.
  /// </summary>
  public override SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t GetAvailableOutputMedia(int track) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterTopologyNode_GetAvailableOutputMedia(swigCPtr, track);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CSignalWriterTopologyNode_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning wrapper, or null when the native side returns a zero pointer.
  /// </summary>
  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterTopologyNode_GetOutputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsOutputMediaReady(int index) {
    bool ret = ModulePINVOKE.CSignalWriterTopologyNode_IsOutputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForOutputMedia() {
    bool ret = ModulePINVOKE.CSignalWriterTopologyNode_WaitForOutputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sample handle and index are passed through; a null sample becomes a zero handle.
  /// </summary>
  public override void WriteSample(int index, CMediaSample sample) {
    ModulePINVOKE.CSignalWriterTopologyNode_WriteSample(swigCPtr, index, CMediaSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer gives null, for example when no sample is available at index; otherwise the
  /// caller owns the returned CMediaSample.
  /// </summary>
  public override CMediaSample ReadSample(int index) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterTopologyNode_ReadSample(swigCPtr, index);
    CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
    CMediaSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.CSignalWriterTopologyNode_Type_get();
}

}
