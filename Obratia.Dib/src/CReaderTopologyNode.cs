/*
 * Wraps a native topology node object, forwarding each CTopologyNode override straight to a native
 * call. The overrides cover begin, stop and end, end-of-stream checks, the input media list, and
 * per-index sample reads and writes. Objects returned from native code are wrapped as owned by the
 * caller. Any exception recorded during a native call is rethrown once the call returns.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CReaderTopologyNode : CTopologyNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the converted pointer from CReaderTopologyNode_SWIGUpcast, while cPtr
  /// is kept here for this class's own native calls.
  /// </summary>
  public CReaderTopologyNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CReaderTopologyNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CReaderTopologyNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first means repeated Dispose calls delete the native node only once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CReaderTopologyNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed inside the same lock, after this class's pointer has been
      // zeroed.
      base.Dispose(disposing);
    }
  }

  public override void Stop() {
    ModulePINVOKE.CReaderTopologyNode_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Begin() {
    ModulePINVOKE.CReaderTopologyNode_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void End() {
    ModulePINVOKE.CReaderTopologyNode_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CReaderTopologyNode_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CReaderTopologyNode_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void AddInputMedia(CMediaProperties properties) {
    // A null properties argument is passed as a zero pointer.
    ModulePINVOKE.CReaderTopologyNode_AddInputMedia(swigCPtr, CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CReaderTopologyNode_GetInputMedia(swigCPtr, index);
    // A zero pointer becomes null. Otherwise the new wrapper owns the native object and deletes it
    // when disposed, so the caller is responsible for disposing it.
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    // This check comes after wrapping, so on a pending exception the wrapper built above is not
    // returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsInputMediaReady(int index) {
    bool ret = ModulePINVOKE.CReaderTopologyNode_IsInputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool WaitForInputMedia() {
    bool ret = ModulePINVOKE.CReaderTopologyNode_WaitForInputMedia(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void WriteSample(int index, CMediaSample sample) {
    // index is passed through without a managed range check, and a null sample becomes a zero
    // pointer.
    ModulePINVOKE.CReaderTopologyNode_WriteSample(swigCPtr, index, CMediaSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CMediaSample ReadSample(int index) {
    IntPtr cPtr = ModulePINVOKE.CReaderTopologyNode_ReadSample(swigCPtr, index);
    // Same ownership rule as GetInputMedia: the caller gets a wrapper that deletes the native
    // sample on Dispose, or null for a zero pointer.
    CMediaSample ret = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
    CMediaSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
