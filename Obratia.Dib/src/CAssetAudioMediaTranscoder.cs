/*
 * Wraps the native object behind CAssetAudioMediaTranscoder as a subclass of the
 * CAssetMediaTranscoder wrapper. It is built from a CAssetTranscoder, a CAssetAudioReader and a
 * CAssetAudioWriter, or adopts an existing pointer. Each member forwards swigCPtr to a
 * ModulePINVOKE entry point and rethrows a pending native exception before returning.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CAssetAudioMediaTranscoder : CAssetMediaTranscoder {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper receives the pointer converted by CAssetAudioMediaTranscoder_SWIGUpcast; this
  /// class keeps cPtr for its own calls.
  /// </summary>
  public CAssetAudioMediaTranscoder(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetAudioMediaTranscoder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetAudioMediaTranscoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_CAssetAudioMediaTranscoder and the handle is zeroed under a
  /// lock, so repeated calls delete at most once; base.Dispose always follows.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
            if(swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_CAssetAudioMediaTranscoder(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
                base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CAssetAudioMediaTranscoder dibObject) {
  }
  /// <summary>
  /// Calls Acquire on dibObject before wrapping its interface pointer as an owning instance; null
  /// gives null.
  /// </summary>
  public new static CAssetAudioMediaTranscoder Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetAudioMediaTranscoder ret = new CAssetAudioMediaTranscoder(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// Each argument is passed through its class's getCPtr, so any null one reaches native code as a
  /// zero pointer. The new native object is adopted with ownership before the pending-exception
  /// check.
  /// </summary>
  public CAssetAudioMediaTranscoder(CAssetTranscoder transcoder, CAssetAudioReader reader, CAssetAudioWriter writer) : this(ModulePINVOKE.new_CAssetAudioMediaTranscoder(CAssetTranscoder.getCPtr(transcoder), CAssetAudioReader.getCPtr(reader), CAssetAudioWriter.getCPtr(writer)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMediaTranscoder_Begin(swigCPtr), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMediaTranscoder_End(swigCPtr), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetReaderTimeScale() {
    long ret = ModulePINVOKE.CAssetAudioMediaTranscoder_GetReaderTimeScale(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native state code through as a uint without interpreting it.
  /// </summary>
  public override uint GetState() {
    uint ret = ModulePINVOKE.CAssetAudioMediaTranscoder_GetState(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsFinished() {
    bool ret = ModulePINVOKE.CAssetAudioMediaTranscoder_IsFinished(swigCPtr);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when native code returns no list; otherwise an owning CFourList.
  /// </summary>
  public override CFourList GetPreferredFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioMediaTranscoder_GetPreferredFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once at type initialization, hiding the base Type.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CAssetAudioMediaTranscoder_Type_get();

}

}
