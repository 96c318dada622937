/*
 * Wraps a native video indexer that extends CMediaIndexer. The indexer is built from
 * CVideoProperties, takes samples through AddSample, and serves them back by index or by
 * presentation time. Samples come out through a one-pointer unmanaged slot filled by the native
 * call and are then wrapped as owning CMediaSample or CVideoSample objects. Unlike the factory and
 * inventory wrappers, an owned handle here is freed through delete_CVideoIndexer on disposal.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoIndexer : CMediaIndexer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the CMediaIndexer part of the pointer, while swigCPtr keeps the derived
  /// address for the video-indexer entry points.
  /// </summary>
  public CVideoIndexer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoIndexer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_CVideoIndexer, so the native object is deleted at most once
  /// even if Dispose is called again. Because swigCMemOwn is shared with CMediaIndexer, clearing it
  /// also stops base.Dispose from freeing the object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoIndexer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Does nothing, so Upcast returns the wrapper exactly as it was built. The new modifier hides
  /// the base version.
  /// </summary>
  public static new void AutoUpcast(ref CVideoIndexer dibObject) {
  }

  /// <summary>
  /// A null input gives null. The source is acquired before a second, owning wrapper is built over
  /// its CObject interface pointer, because that wrapper will pass the pointer to
  /// delete_CVideoIndexer when it is disposed.
  /// </summary>
  public static CVideoIndexer Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CVideoIndexer ret = new CVideoIndexer(((CObject)dibObject).GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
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
  /// The native constructor runs before the pending check, so if it reports an exception, the
  /// owning wrapper already exists when that exception is thrown.
  /// </summary>
  public CVideoIndexer(CVideoProperties properties) : this(ModulePINVOKE.new_CVideoIndexer(CVideoProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVideoProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CVideoIndexer_GetProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrameCount() {
    int ret = ModulePINVOKE.CVideoIndexer_GetFrameCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasPredictiveSamples() {
    bool ret = ModulePINVOKE.CVideoIndexer_HasPredictiveSamples(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The output pointer arrives in an 8-byte unmanaged slot that is zeroed beforehand, so sample is
  /// null if the native call leaves the slot unset. The finally block frees the slot and assigns
  /// sample on both success and exception.
  /// </summary>
  public Result GetSample(int index, out CMediaSample sample) {
    IntPtr jarg3 = Marshal.AllocHGlobal(8);
    HandleRef jarg3Ref = new HandleRef(jarg3, jarg3);
    Marshal.WriteIntPtr(jarg3, IntPtr.Zero);
    try {
      {
        Result ret = new Result(ModulePINVOKE.CVideoIndexer_GetSample__SWIG_0_0(swigCPtr, index, jarg3Ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }finally {
      IntPtr outPtr = Marshal.ReadIntPtr(jarg3);
      Marshal.FreeHGlobal(jarg3);
      if (outPtr == IntPtr.Zero) {
        sample = null;
      }
      else {
        sample = new CMediaSample(outPtr, true);
        CMediaSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Calls a different native entry point and wraps the output directly as a CVideoSample.
  /// </summary>
  public Result GetSample(int index, out CVideoSample sample) {
    IntPtr jarg3 = Marshal.AllocHGlobal(8);
    HandleRef jarg3Ref = new HandleRef(jarg3, jarg3);
    Marshal.WriteIntPtr(jarg3, IntPtr.Zero);
    try {
      {
        Result ret = new Result(ModulePINVOKE.CVideoIndexer_GetSample__SWIG_1(swigCPtr, index, jarg3Ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }finally {
      IntPtr outPtr = Marshal.ReadIntPtr(jarg3);
      Marshal.FreeHGlobal(jarg3);
      if (outPtr == IntPtr.Zero) {
        sample = null;
      }
      else {
        sample = new CVideoSample(outPtr, true);
        CVideoSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// index is written straight through the native out parameter, while sample goes through the same
  /// zeroed slot as GetSample.
  /// </summary>
  public Result GetSampleAtTime(long time, out int index, out CMediaSample sample) {
    IntPtr jarg4 = Marshal.AllocHGlobal(8);
    HandleRef jarg4Ref = new HandleRef(jarg4, jarg4);
    Marshal.WriteIntPtr(jarg4, IntPtr.Zero);
    try {
      {
        Result ret = new Result(ModulePINVOKE.CVideoIndexer_GetSampleAtTime__SWIG_0_0(swigCPtr, time, out index, jarg4Ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }finally {
      IntPtr outPtr = Marshal.ReadIntPtr(jarg4);
      Marshal.FreeHGlobal(jarg4);
      if (outPtr == IntPtr.Zero) {
        sample = null;
      }
      else {
        sample = new CMediaSample(outPtr, true);
        CMediaSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Same as the media overload, but the sample is wrapped as a CVideoSample.
  /// </summary>
  public Result GetSampleAtTime(long time, out int index, out CVideoSample sample) {
    IntPtr jarg4 = Marshal.AllocHGlobal(8);
    HandleRef jarg4Ref = new HandleRef(jarg4, jarg4);
    Marshal.WriteIntPtr(jarg4, IntPtr.Zero);
    try {
      {
        Result ret = new Result(ModulePINVOKE.CVideoIndexer_GetSampleAtTime__SWIG_1(swigCPtr, time, out index, jarg4Ref), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }finally {
      IntPtr outPtr = Marshal.ReadIntPtr(jarg4);
      Marshal.FreeHGlobal(jarg4);
      if (outPtr == IntPtr.Zero) {
        sample = null;
      }
      else {
        sample = new CVideoSample(outPtr, true);
        CVideoSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// time is filled by the native call through the out parameter, and the Result owns its native
  /// value.
  /// </summary>
  public Result GetNextMinimumPresentationTime(int index, out long time) {
    Result ret = new Result(ModulePINVOKE.CVideoIndexer_GetNextMinimumPresentationTime(swigCPtr, index, out time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null sample is sent to native code as a zero handle.
  /// </summary>
  public Result AddSample(CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CVideoIndexer_AddSample(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialised, so later native changes are
  /// not seen.
  /// </summary>
  public readonly static int ReorderWindow = ModulePINVOKE.CVideoIndexer_ReorderWindow_get();
}

}
