/*
 * Lets managed code act as a device stream producer. Managed callbacks that produce video and
 * audio samples, report dropped frames and signal that playback stopped are handed to a native
 * object. The wrapper's own methods then call into that object. The sample methods return a Result
 * and pass the produced sample out through an unmanaged pointer slot that is freed before they
 * return. Type checks, hashing, string conversion, Acquire, Release and GetReferences are
 * forwarded to the native object as well, and any exception left pending by a call is rethrown.
 */
namespace Obratia.Dib {

public class CSwigDeviceStreamProducer : IDeviceStreamProducer, CObject {
  /// <summary>
  /// Native pointer as received, before the upcast; the HandleRef keeps this wrapper alive while
  /// native calls use it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer; the base class gets the upcast form of it.
  /// </summary>
  public CSwigDeviceStreamProducer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSwigDeviceStreamProducer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer so it can be passed straight to native code.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CSwigDeviceStreamProducer obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owning wrapper deletes the native object once: swigCMemOwn is cleared before
  /// delete_CSwigDeviceStreamProducer, and the handle is then zeroed, so a later Dispose goes
  /// straight to base.Dispose. The lock serialises concurrent disposal.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSwigDeviceStreamProducer(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CSwigDeviceStreamProducer_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Native code invokes these callback shapes with raw pointers for stream and sample; the int
  /// result is handed back to native code.
  /// </summary>
  public
delegate int ProduceVideoSampleCallback(System.IntPtr stream, long time, System.IntPtr sample);

  public
delegate int ProduceAudioSampleCallback(System.IntPtr stream, long time, System.IntPtr sample);

  public
delegate void DroppingFramesCallback(uint droppedFrames);

  public
delegate void PlaybackStoppedCallback();

  /// <summary>
  /// Passes the managed delegates to the native constructor and takes ownership of the new object
  /// (cMemoryOwn true). This class stores no reference to the delegates, so the caller must keep
  /// them reachable for as long as native code may invoke them, or the collector may reclaim them.
  /// </summary>
  public CSwigDeviceStreamProducer(ProduceVideoSampleCallback produceVideoSampleCallback, ProduceAudioSampleCallback produceAudioSampleCallback, DroppingFramesCallback droppingFramesCallback, PlaybackStoppedCallback playbackStoppedCallback) : this(ModulePINVOKE.new_CSwigDeviceStreamProducer__SWIG_0(produceVideoSampleCallback, produceAudioSampleCallback, droppingFramesCallback, playbackStoppedCallback), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the four-callback constructor but without a playback-stopped callback; a separate
  /// native overload receives the three delegates.
  /// </summary>
  public CSwigDeviceStreamProducer(ProduceVideoSampleCallback produceVideoSampleCallback, ProduceAudioSampleCallback produceAudioSampleCallback, DroppingFramesCallback droppingFramesCallback) : this(ModulePINVOKE.new_CSwigDeviceStreamProducer__SWIG_1(produceVideoSampleCallback, produceAudioSampleCallback, droppingFramesCallback), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Supplies only the two sample callbacks.
  /// </summary>
  public CSwigDeviceStreamProducer(ProduceVideoSampleCallback produceVideoSampleCallback, ProduceAudioSampleCallback produceAudioSampleCallback) : this(ModulePINVOKE.new_CSwigDeviceStreamProducer__SWIG_2(produceVideoSampleCallback, produceAudioSampleCallback), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses an 8-byte unmanaged slot, zeroed first, into which native code may write a CVideoSample
  /// pointer. The finally block frees the slot and sets sample to null or to a new wrapper, even
  /// when the pending exception is thrown. A null stream is sent as a zero pointer.
  /// </summary>
  public override Result ProduceVideoSample(CDeviceOutputStream stream, long time, out CVideoSample sample) {
    System.IntPtr outputPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef outputBuf = new System.Runtime.InteropServices.HandleRef(outputPtr, outputPtr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(outputPtr, global::System.IntPtr.Zero);
    try { Result ret = new Result(ModulePINVOKE.CSwigDeviceStreamProducer_ProduceVideoSample(swigCPtr, CDeviceOutputStream.getCPtr(stream), time, outputBuf), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally { System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(outputPtr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(outputPtr);
      if (cPtr == global::System.IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CVideoSample(cPtr, true);
        CVideoSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Audio counterpart of ProduceVideoSample with identical slot handling, yielding a CAudioSample.
  /// </summary>
  public override Result ProduceAudioSample(CDeviceOutputStream stream, long time, out CAudioSample sample) {
    System.IntPtr outputPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef outputBuf = new System.Runtime.InteropServices.HandleRef(outputPtr, outputPtr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(outputPtr, global::System.IntPtr.Zero);
    try { Result ret = new Result(ModulePINVOKE.CSwigDeviceStreamProducer_ProduceAudioSample(swigCPtr, CDeviceOutputStream.getCPtr(stream), time, outputBuf), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally { System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(outputPtr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(outputPtr);
      if (cPtr == global::System.IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CAudioSample(cPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// There is no return value, so a native failure can only surface as the pending exception.
  /// </summary>
  public override void DroppingFrames(uint droppedFrames) {
    ModulePINVOKE.CSwigDeviceStreamProducer_DroppingFrames(swigCPtr, droppedFrames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void PlaybackStopped() {
    ModulePINVOKE.CSwigDeviceStreamProducer_PlaybackStopped(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSwigDeviceStreamProducer_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSwigDeviceStreamProducer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from the native object, not from the managed reference, so two wrappers around
  /// one native object can report the same value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSwigDeviceStreamProducer_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new CString wrapper, or null when native code returns a zero pointer.
  /// </summary>
  public virtual global::Obratia.Dib.CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSwigDeviceStreamProducer_ToString(swigCPtr);
    Obratia.Dib.CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new Obratia.Dib.CString(cPtr, true);
    Obratia.Dib.CString.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object only; they do not change
  /// swigCMemOwn or how this wrapper disposes.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSwigDeviceStreamProducer_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSwigDeviceStreamProducer_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSwigDeviceStreamProducer_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
