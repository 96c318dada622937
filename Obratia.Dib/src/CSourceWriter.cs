/*
 * Wraps a native source-writer object for managed callers. Each instance holds a pointer to the
 * native object and forwards Init, Start, Stop, sample writes and callback registration to native
 * functions. Every native pointer these calls return is turned into a Result that owns it.
 * Instances come from the two Create overloads or from Upcast of another CObject. Dispose deletes
 * the native object only while this wrapper owns it. After each native call, an exception recorded
 * on the native side is rethrown before the result is returned.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSourceWriter : CSource {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base class is given the upcast form of
  /// the same pointer. Dispose sets it to zero, so a second Dispose skips the delete.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object, and the same flag goes to the
  /// base constructor together with the converted pointer.
  /// </summary>
  public CSourceWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSourceWriter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSourceWriter obj) {
    // A null wrapper maps to a zero pointer, so native calls receive a null object instead of this
    // line throwing. HandleRef keeps the wrapper from being collected while a native call uses it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSourceWriter() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on the instance, so the finalizer and an explicit call cannot both delete.
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make any later call
  /// skip this class's pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSourceWriter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  new public static void AutoUpcast(ref CSourceWriter dibObject)
  {
  }

  new static public CSourceWriter Upcast(CObject dibObject)
  {
    if (dibObject == null) {
      return null;
    }

    // Acquire runs on the source object before a new wrapper is built from its interface pointer
    // and marked as owner, so that new wrapper's Dispose deletes through this class.
    dibObject.Acquire();

    CSourceWriter result = new CSourceWriter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  new public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static CSourceWriter Create(uint type, int channelIndex, int numReaders) {
    IntPtr cPtr = ModulePINVOKE.CSourceWriter_Create__SWIG_0(type, channelIndex, numReaders);
    // A zero pointer from native code yields null rather than a wrapper; any other pointer is
    // owned by the new wrapper.
    CSourceWriter ret = (cPtr == IntPtr.Zero) ? null : new CSourceWriter(cPtr, true);
    AutoUpcast(ref ret);
    // Native errors are recorded rather than thrown across the boundary; this check rethrows them
    // here, after the wrapper has been built.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same path as the three-argument overload, but it calls the native overload that takes no
  /// numReaders.
  /// </summary>
  public static CSourceWriter Create(uint type, int channelIndex) {
    IntPtr cPtr = ModulePINVOKE.CSourceWriter_Create__SWIG_1(type, channelIndex);
    CSourceWriter ret = (cPtr == IntPtr.Zero) ? null : new CSourceWriter(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Init() {
    // The returned native result is wrapped with ownership set, so disposing the Result frees it.
    Result ret = new Result(ModulePINVOKE.CSourceWriter_Init(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Start() {
    Result ret = new Result(ModulePINVOKE.CSourceWriter_Start(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Stop() {
    Result ret = new Result(ModulePINVOKE.CSourceWriter_Stop(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteAudioSample(int index, CAudioSample audioSample) {
    // A null audioSample reaches native code as a zero pointer through getCPtr; index is passed
    // unchanged.
    Result ret = new Result(ModulePINVOKE.CSourceWriter_WriteAudioSample(swigCPtr, index, CAudioSample.getCPtr(audioSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteVideoSample(CVideoSample videoSample) {
    Result ret = new Result(ModulePINVOKE.CSourceWriter_WriteVideoSample(swigCPtr, CVideoSample.getCPtr(videoSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The callback is passed as its native pointer. context is handed over unchanged as a raw
  /// pointer, and nothing here keeps whatever it points to alive.
  /// </summary>
  public Result SetVideoCallback(SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CVideoSample__Obratia__Dib__Result callback, IntPtr context) {
    Result ret = new Result(ModulePINVOKE.CSourceWriter_SetVideoCallback(swigCPtr, SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CVideoSample__Obratia__Dib__Result.getCPtr(callback), context), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAudioCallback(SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CAudioSample__Obratia__Dib__Result callback, IntPtr context) {
    Result ret = new Result(ModulePINVOKE.CSourceWriter_SetAudioCallback(swigCPtr, SWIGTYPE_p_f_p_Void_r_p_Obratia__Dib__CAudioSample__Obratia__Dib__Result.getCPtr(callback), context), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
