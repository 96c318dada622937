/*
 * Wraps a native signal writer. Create builds one from a uint type code, the Add methods register
 * video, audio or subtitle media, and the Write methods pass samples tagged with an int index.
 * Each call forwards this wrapper's handle, together with the argument handles, to ModulePINVOKE
 * and wraps any returned pointer. It then rethrows an exception left pending by the native side.
 * Dispose deletes the native writer only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSignalWriter : CSignal {
  /// <summary>
  /// Native pointer as CSignalWriter; CSignal receives the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;

  public CSignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignalWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The shared ownership flag is cleared before the delete, so base.Dispose already sees false;
  /// the zeroed handle makes a repeated call skip this block.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSignalWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has no body, so the reference passed in is left as it is.
  /// </summary>
  public static void AutoUpcast(ref CSignalWriter dibObject) {
  }

  /// <summary>
  /// Acquire is called before the interface pointer is wrapped with ownership true, so the new
  /// wrapper rests on its own acquisition; null input gives null.
  /// </summary>
  public static CSignalWriter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSignalWriter result = new CSignalWriter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A zero pointer from the native side gives null; otherwise the caller owns the returned writer.
  /// </summary>
  public static CSignalWriter Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriter_Create(type);
    CSignalWriter ret = (cPtr == IntPtr.Zero) ? null : new CSignalWriter(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddVideoMedia(CVideoProperties properties) {
    // The native result pointer is wrapped as an owning Result, and a null properties reaches the
    // native call as a zero handle through getCPtr.
    Result ret = new Result(ModulePINVOKE.CSignalWriter_AddVideoMedia(swigCPtr, CVideoProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddAudioMedia(CAudioProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSignalWriter_AddAudioMedia(swigCPtr, CAudioProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddSubtitleMedia(CSubtitleProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSignalWriter_AddSubtitleMedia(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is passed through unchanged. The outcome comes back as a new owning Result, and only an
  /// exception left pending by the native side is thrown.
  /// </summary>
  public virtual Result WriteVideoSample(int index, CVideoSample videoSample) {
    Result ret = new Result(ModulePINVOKE.CSignalWriter_WriteVideoSample(swigCPtr, index, CVideoSample.getCPtr(videoSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteAudioSample(int index, CAudioSample audioSample) {
    Result ret = new Result(ModulePINVOKE.CSignalWriter_WriteAudioSample(swigCPtr, index, CAudioSample.getCPtr(audioSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter named audioSample holds a CSubtitleSample.
  /// </summary>
  public virtual Result WriteSubtitleSample(int index, CSubtitleSample audioSample) {
    Result ret = new Result(ModulePINVOKE.CSignalWriter_WriteSubtitleSample(swigCPtr, index, CSubtitleSample.getCPtr(audioSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
