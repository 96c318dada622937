/*
 * Wraps a native topology node and shares its native object with the CProperties base. It exposes
 * a label and a colour, lifecycle calls, indexed input and output media with readiness checks and
 * waits, and per-index sample writing and reading. Every member passes swigCPtr straight to a
 * ModulePINVOKE entry point and then rethrows any native exception left pending. No state is kept
 * on the managed side apart from the handle and the ownership flag.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTopologyNode : CProperties {
  /// <summary>
  /// Hides the base handle: this keeps the raw pointer, while the base gets the one converted by
  /// CTopologyNode_SWIGUpcast.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CTopologyNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTopologyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CTopologyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Guarded by the lock and the zero-handle check, so repeated or concurrent Dispose calls
      // delete the native node at most once. base.Dispose still runs each time.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTopologyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTopologyNode dibObject) {
  }

  public static CTopologyNode Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire runs on the source before a second wrapper, also marked as owner, is made over the
    // same native object's interface pointer.
    dibObject.Acquire();
    // grab the interface C pointer to bypass SWIG casting
    CTopologyNode rtn = new CTopologyNode(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast (ref rtn);
    return rtn;
  }

  /// <summary>
  /// A new debug object is built on every read; nothing is cached.
  /// </summary>
  public new object DebugProperties { get {
    return Module.DebugProperties.Create (this);
  }}

  public CString GetLabel() {
    IntPtr cPtr = ModulePINVOKE.CTopologyNode_GetLabel(swigCPtr);
    // The label comes back as a new owning CString, or null when native code returns a zero
    // pointer. GetColor follows the same rule.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabel(string label) {
    ModulePINVOKE.CTopologyNode_SetLabel__SWIG_0(swigCPtr, label);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLabel(CString label) {
    ModulePINVOKE.CTopologyNode_SetLabel__SWIG_1(swigCPtr, CString.getCPtr(label));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetColor() {
    IntPtr cPtr = ModulePINVOKE.CTopologyNode_GetColor(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColor(string color) {
    ModulePINVOKE.CTopologyNode_SetColor__SWIG_0(swigCPtr, color);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetColor(CString color) {
    ModulePINVOKE.CTopologyNode_SetColor__SWIG_1(swigCPtr, CString.getCPtr(color));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Begin, End and Stop are virtual, so a managed subclass can replace them. The base versions
  /// only forward to the native node and rethrow a pending native exception.
  /// </summary>
  public virtual void Begin() {
    ModulePINVOKE.CTopologyNode_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void End() {
    ModulePINVOKE.CTopologyNode_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Stop() {
    ModulePINVOKE.CTopologyNode_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CTopologyNode_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check is done here. Indexes given to GetInputMedia, IsInputMediaReady and
  /// WaitForInputMedia(int) go straight to native code.
  /// </summary>
  public virtual int GetInputMediaCount() {
    int ret = ModulePINVOKE.CTopologyNode_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void AddInputMedia(CMediaProperties properties) {
    ModulePINVOKE.CTopologyNode_AddInputMedia(swigCPtr, CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CMediaProperties GetInputMedia(int index) {
    // Each call builds a new owning wrapper, so two reads of the same index give two distinct
    // managed objects, each marked as owner.
    IntPtr cPtr = ModulePINVOKE.CTopologyNode_GetInputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsInputMediaReady(int index) {
    bool ret = ModulePINVOKE.CTopologyNode_IsInputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The no-argument overload and the indexed one call separate native entry points. The bool
  /// result is passed through unchanged.
  /// </summary>
  public virtual bool WaitForInputMedia() {
    bool ret = ModulePINVOKE.CTopologyNode_WaitForInputMedia__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool WaitForInputMedia(int index) {
    bool ret = ModulePINVOKE.CTopologyNode_WaitForInputMedia__SWIG_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, this list wrapper is created with ownership false, so it is not
  /// marked as owner of the native list it points to.
  /// </summary>
  public virtual SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t GetAvailableOutputMedia(int track) {
    IntPtr cPtr = ModulePINVOKE.CTopologyNode_GetAvailableOutputMedia(swigCPtr, track);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaProperties_const_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Output media mirror the input members: indexes are passed through without checks, and each
  /// returned media is a new owning wrapper or null.
  /// </summary>
  public virtual int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CTopologyNode_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CTopologyNode_GetOutputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsOutputMediaReady(int index) {
    bool ret = ModulePINVOKE.CTopologyNode_IsOutputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool WaitForOutputMedia() {
    bool ret = ModulePINVOKE.CTopologyNode_WaitForOutputMedia__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool WaitForOutputMedia(int index) {
    bool ret = ModulePINVOKE.CTopologyNode_WaitForOutputMedia__SWIG_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void WriteSample(int index, CMediaSample sample) {
    // The sample is passed by handle; a null sample reaches native code as a zero pointer through
    // CMediaSample.getCPtr.
    ModulePINVOKE.CTopologyNode_WriteSample(swigCPtr, index, CMediaSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CMediaSample ReadSample(int index) {
    // A zero pointer from native code gives null; otherwise the caller receives an owning
    // CMediaSample.
    IntPtr cPtr = ModulePINVOKE.CTopologyNode_ReadSample(swigCPtr, index);
    CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
    CMediaSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
