/*
 * Wraps a native media transcoder that links a CAssetTranscoder, a subtitle reader and a subtitle
 * writer, overriding the CAssetMediaTranscoder members for the subtitle case. Each method forwards
 * this wrapper's native pointer to a CAssetSubtitleMediaTranscoder ModulePINVOKE entry point and
 * rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetSubtitleMediaTranscoder : CAssetMediaTranscoder {
  /// <summary>
  /// Own-level native pointer; the base keeps the upcast one. Zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  public CAssetSubtitleMediaTranscoder(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetSubtitleMediaTranscoder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetSubtitleMediaTranscoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this level is already released; otherwise the object is deleted only
      // when this wrapper owns it, the flag is cleared before the delete, and the handle is reset
      // either way.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetSubtitleMediaTranscoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetSubtitleMediaTranscoder dibObject) {
  }

  public static CAssetSubtitleMediaTranscoder Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquires the source, then adopts its interface pointer in a new owning wrapper.
    dibObject.Acquire();
    CAssetSubtitleMediaTranscoder upcast = new CAssetSubtitleMediaTranscoder(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The writer is an opaque pointer wrapper; all three arguments go to native as pointers, with
  /// null ones passed as zero.
  /// </summary>
  public CAssetSubtitleMediaTranscoder(CAssetTranscoder transcoder, CAssetSubtitleReader reader, SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter writer) : this(ModulePINVOKE.new_CAssetSubtitleMediaTranscoder(CAssetTranscoder.getCPtr(transcoder), CAssetSubtitleReader.getCPtr(reader), SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter.getCPtr(writer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleMediaTranscoder_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleMediaTranscoder_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetReaderTimeScale() {
    long ret = ModulePINVOKE.CAssetSubtitleMediaTranscoder_GetReaderTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The state comes back from native as a raw uint, with no managed mapping.
  /// </summary>
  public override uint GetState() {
    uint ret = ModulePINVOKE.CAssetSubtitleMediaTranscoder_GetState(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsFinished() {
    bool ret = ModulePINVOKE.CAssetSubtitleMediaTranscoder_IsFinished(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetPreferredFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleMediaTranscoder_GetPreferredFormats(swigCPtr);
    // Zero gives null; otherwise an owning CFourList. No AutoUpcast call follows, unlike the other
    // returned objects in these wrappers.
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native at class initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAssetSubtitleMediaTranscoder_Type_get();
}

}
