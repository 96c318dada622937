/*
 * Wraps a native topology node built around a signal reader and forwards each call through
 * ModulePINVOKE on the stored handle. Both public constructors take a CSignalReader, and one also
 * takes an indexing flag. Each builds the native node and takes ownership of it. The overrides
 * report the node's output media by track or index and forward Begin and End. After each native
 * call, an exception left pending by the native side is rethrown in managed code before any value
 * is returned.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSignalReaderTopologyNode : CReaderTopologyNode {
  /// <summary>
  /// Native pointer as this exact type; the base class is handed the upcast pointer instead, so the
  /// two handles can differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native node; SWIGUpcast converts cPtr into the
  /// base type's pointer before the base constructor stores it.
  /// </summary>
  public CSignalReaderTopologyNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSignalReaderTopologyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignalReaderTopologyNode obj) {
    // A null wrapper maps to a zero handle so it can still be passed to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this object. The ownership flag, shared with the base class, is cleared
  /// before the native delete, so it is already false when base.Dispose runs. The handle is then
  /// zeroed, so a second call skips both steps here.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSignalReaderTopologyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has no body, so the reference passed in is left as it is.
  /// </summary>
  public static void AutoUpcast(ref CSignalReaderTopologyNode dibObject) {
  }

  /// <summary>
  /// Returns null for null; otherwise Acquire is called on the source before its interface pointer
  /// is wrapped as an owning CSignalReaderTopologyNode, so the new wrapper is backed by an
  /// acquisition of its own.
  /// </summary>
  public static CSignalReaderTopologyNode Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSignalReaderTopologyNode result = new CSignalReaderTopologyNode(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      // A new object is built by Module.DebugProperties.Create on every read.
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The chained constructor wraps the returned pointer with ownership first, and only then is the
  /// pending-exception check made.
  /// </summary>
  public CSignalReaderTopologyNode(CSignalReader reader, bool indexing) : this(ModulePINVOKE.new_CSignalReaderTopologyNode__SWIG_0(CSignalReader.getCPtr(reader), indexing), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the two-argument constructor but without the indexing flag, through a separate native
  /// overload.
  /// </summary>
  public CSignalReaderTopologyNode(CSignalReader reader) : this(ModulePINVOKE.new_CSignalReaderTopologyNode__SWIG_1(CSignalReader.getCPtr(reader)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSignalReader GetSignalReader() {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderTopologyNode_GetSignalReader(swigCPtr);
    // A zero pointer gives null; otherwise the result is a new owning wrapper, a separate managed
    // object from any CSignalReader passed to a constructor.
    CSignalReader ret = (cPtr == IntPtr.Zero) ? null : new CSignalReader(cPtr, true);
    CSignalReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Begin() {
    ModulePINVOKE.CSignalReaderTopologyNode_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void End() {
    ModulePINVOKE.CSignalReaderTopologyNode_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t GetAvailableOutputMedia(int track) {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderTopologyNode_GetAvailableOutputMedia(swigCPtr, track);
    // Wrapped with ownership false, so the returned wrapper does not own the native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CSignalReaderTopologyNode_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderTopologyNode_GetOutputMedia(swigCPtr, index);
    // Owning wrapper, or null when the native side returns a zero pointer for index.
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsOutputMediaReady(int index) {
    bool ret = ModulePINVOKE.CSignalReaderTopologyNode_IsOutputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForOutputMedia() {
    bool ret = ModulePINVOKE.CSignalReaderTopologyNode_WaitForOutputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized.
  /// </summary>
  public readonly static int Type = ModulePINVOKE.CSignalReaderTopologyNode_Type_get();
}

}
