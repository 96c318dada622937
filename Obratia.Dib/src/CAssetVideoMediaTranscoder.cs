/*
 * Wraps a native transcoder stage that joins a video reader and a video writer under a parent
 * asset transcoder. Construction hands all three handles to native code. After that, Begin, End,
 * the state and finish queries, the reader time scale and the preferred formats go straight to
 * native entry points with the stored handle, each followed by a pending-exception check. A
 * metadata converter can be attached through a separate setter.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetVideoMediaTranscoder : CAssetMediaTranscoder {
  /// <summary>
  /// Pointer at this class's level; the transcoder base holds the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast converts the pointer before the transcoder base receives it.
  /// </summary>
  public CAssetVideoMediaTranscoder(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetVideoMediaTranscoder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoMediaTranscoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before deletion, so a repeated Dispose deletes nothing; the handle
        // is zeroed even when the object is not owned.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoMediaTranscoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetVideoMediaTranscoder dibObject) {
  }

  public static CAssetVideoMediaTranscoder Upcast(CObject dibObject) {
    if (dibObject==null)
      return null;
    // The source is acquired before the new wrapper takes ownership, so disposing the result
    // deletes through this pointer.
    dibObject.Acquire();
    CAssetVideoMediaTranscoder result = new CAssetVideoMediaTranscoder(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized, and shared by every instance;
  /// readonly keeps it fixed afterwards.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAssetVideoMediaTranscoder_Type_get();
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Null arguments become zero handles through each getCPtr, so the native constructor receives
  /// null pointers instead of a managed exception being thrown here.
  /// </summary>
  public CAssetVideoMediaTranscoder(CAssetTranscoder transcoder, CAssetVideoReader reader, CAssetVideoWriter writer) : this(ModulePINVOKE.new_CAssetVideoMediaTranscoder(CAssetTranscoder.getCPtr(transcoder), CAssetVideoReader.getCPtr(reader), CAssetVideoWriter.getCPtr(writer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, so a failure can surface only through the pending-exception check that
  /// follows.
  /// </summary>
  public void SetMetadataConverter(CMetadataConverter converter) {
    ModulePINVOKE.CAssetVideoMediaTranscoder_SetMetadataConverter(swigCPtr, CMetadataConverter.getCPtr(converter));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoMediaTranscoder_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoMediaTranscoder_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetReaderTimeScale() {
    // Raw native value, returned without conversion.
    long ret = ModulePINVOKE.CAssetVideoMediaTranscoder_GetReaderTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetState() {
    // The state is a raw native uint; no mapping to named states happens here.
    uint ret = ModulePINVOKE.CAssetVideoMediaTranscoder_GetState(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsFinished() {
    // Native flag returned as is; callers must poll it.
    bool ret = ModulePINVOKE.CAssetVideoMediaTranscoder_IsFinished(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetPreferredFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoMediaTranscoder_GetPreferredFormats(swigCPtr);
    // A zero pointer gives null rather than an empty list; otherwise the list is wrapped as owned.
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
