/*
 * Wraps a native audio reader so managed code can configure, seek and pull decoded audio through
 * ModulePINVOKE. It inherits from CProperties, keeping its own derived pointer while the base
 * holds an upcast pointer to the same native object. Callers can list formats with GetFormats and
 * choose one with SetFormat, and use Begin and End around reading. Position is moved with Seek or
 * SeekTmp, and samples are read either through out-parameter methods that also return a Result, or
 * through overloads that return the sample directly. Every native call is followed by a
 * SWIGPendingException check that rethrows native errors as managed exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Obratia.Dib {
public class CAssetAudioReader : CProperties {
  /// <summary>
  /// Pointer typed as the derived native reader, used by every call in this class; the base class
  /// keeps its own converted pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted to the base native type for CProperties, while the original derived
  /// pointer is stored here; ownership is passed to the base through cMemoryOwn.
  /// </summary>
  public CAssetAudioReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetAudioReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetAudioReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  [SuppressMessage("UnknownRules", "MA1012", Justification="SWIG generated code")]
  protected override void Dispose(bool disposing) {
    // The lock guards the native delete and base disposal against running twice at once, such as
    // an explicit Dispose racing the finalizer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the field declared by the base, so clearing it before base.Dispose runs
          // leaves the base seeing the object as not owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetAudioReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called whether or not this pointer was already cleared, so the base gets its own chance to
      // reset its state.
      base.Dispose(disposing);
    }
  }

/// <summary>
/// WARNING: Internal use by generated wrapper code only.  Do not use.
/// Avoids trip though managed code for the (common) case where
/// <para>1. the receiving variable/parameter  is typed with a using directive wrapper (in the same module)<br />
/// and </para><para>
/// 2. the object class is a subclass of that type (typically the corresponding generated wrapper class)<br />
/// and </para><para>
/// 3. the subclass has no additional direct members.</para>
/// <para>In this case the wrapper for the base class directly calls the derived class.
/// </para>
/// </summary>
  public static void AutoUpcast(ref CAssetAudioReader dibObject) {
  }

/// <summary>
/// WARNING: Internal use by generated wrapper code only.  Do not use.
/// Allocates a new wrapper and calls Acquire.
/// </summary>
  public static CAssetAudioReader Upcast(CObject dibObject) {
    // A null source yields null instead of a wrapper over a zero pointer.
    if (dibObject == null) return null;
    dibObject.Acquire();
    // The new wrapper owns the native pointer, and Acquire was called on the source just before it
    // was built.
    CAssetAudioReader ret	= new CAssetAudioReader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }


  /// <summary>
  /// Option values are read from native code once at type initialization; kSeekScrubbing is
  /// declared new, hiding a base member with the same name.
  /// </summary>
  public static readonly int kNoOptions = ModulePINVOKE.CAssetAudioReader_kNoOptions_get();
  public new static readonly int kSeekScrubbing = ModulePINVOKE.CAssetAudioReader_kSeekScrubbing_get();
  public virtual CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioReader_GetFormats(swigCPtr);
    // Unlike the other wrapper-returning methods here, the list is not passed through AutoUpcast;
    // a null native result gives null.
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// format is one of the values reported by GetFormats.
  /// </summary>
  public virtual Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CAudioProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioReader_GetProperties(swigCPtr);
    // The caller owns the returned properties wrapper, or gets null when native code returns no
    // pointer.
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetAudioReader_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetDuration() {
    long ret = ModulePINVOKE.CAssetAudioReader_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetAudioReader_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTime() {
    long ret = ModulePINVOKE.CAssetAudioReader_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// options takes values such as kNoOptions or kSeekScrubbing.
  /// </summary>
  public Result Seek(long time, int options) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_Seek__SWIG_0(swigCPtr, time, options), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Seek(long time) {
    // This overload calls a distinct native entry point without options, leaving the option choice
    // to the native side.
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_Seek__SWIG_1(swigCPtr, time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadSample(out CAudioSample sample) {
    // An 8-byte unmanaged slot acts as the pointer-to-pointer that native code fills with the new
    // sample's address; it is zeroed first so that an unwritten slot yields a null sample.
    IntPtr new_point = Marshal.AllocHGlobal(8);
    HandleRef csref = new HandleRef(new_point, new_point);
    Marshal.WriteIntPtr(new_point, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetAudioReader_ReadSample__SWIG_0(swigCPtr, csref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Done in finally so the slot is freed and sample is assigned even if a pending native
      // exception is thrown.
      IntPtr temPtr = Marshal.ReadIntPtr(new_point);
      Marshal.FreeHGlobal(new_point);
      if (temPtr == IntPtr.Zero) {
        sample = null;
      } else {
        // A non-zero pointer becomes an owning wrapper, so the caller must dispose the sample.
        sample = new CAudioSample(temPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Same slot handling as ReadSample, with frameCount forwarded so native code decides how many
  /// frames go into the one returned sample.
  /// </summary>
  public Result ReadSamples(out CAudioSample sample, int frameCount) {
    IntPtr new_point = Marshal.AllocHGlobal(8);
    HandleRef csref = new HandleRef(new_point, new_point);
    Marshal.WriteIntPtr(new_point, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetAudioReader_ReadSamples__SWIG_0(swigCPtr, csref, frameCount), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr temPtr = Marshal.ReadIntPtr(new_point);
      Marshal.FreeHGlobal(new_point);
      if (temPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CAudioSample(temPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Size is computed natively for the given frameCount, reflecting this reader's current audio
  /// properties.
  /// </summary>
  public int CalculateAudioBufferSize(int frameCount) {
    int ret = ModulePINVOKE.CAssetAudioReader_CalculateAudioBufferSize(swigCPtr, frameCount);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetMemoryContext(CMemoryContext ctx) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_SetMemoryContext(swigCPtr, CMemoryContext.getCPtr(ctx)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a bare bool where Seek returns a Result, so no error details come back from this
  /// variant.
  /// </summary>
  public virtual bool SeekTmp(long time, int options) {
    bool ret = ModulePINVOKE.CAssetAudioReader_SeekTmp__SWIG_0(swigCPtr, time, options);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetAudioReader_SeekTmp__SWIG_1(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This form reports no Result: a null return is the only sign that no sample came back.
  /// </summary>
  public virtual CAudioSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioReader_ReadSample__SWIG_1(swigCPtr);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like ReadSample(), returns the sample itself and gives null when native code returns no
  /// pointer.
  /// </summary>
  public virtual CAudioSample ReadSamples(int frameCount) {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioReader_ReadSamples__SWIG_1(swigCPtr, frameCount);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume, int hertz) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_SetWatermarkBeep__SWIG_0(swigCPtr, on, offSeconds, onSeconds, volume, hertz), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each shorter SetWatermarkBeep overload calls its own native entry point, leaving the omitted
  /// trailing arguments to the native side.
  /// </summary>
  public virtual Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_SetWatermarkBeep__SWIG_1(swigCPtr, on, offSeconds, onSeconds, volume), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_SetWatermarkBeep__SWIG_2(swigCPtr, on, offSeconds, onSeconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetWatermarkBeep(bool on, float offSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_SetWatermarkBeep__SWIG_3(swigCPtr, on, offSeconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetWatermarkBeep(bool on) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioReader_SetWatermarkBeep__SWIG_4(swigCPtr, on), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsWatermarkOn() {
    bool ret = ModulePINVOKE.CAssetAudioReader_IsWatermarkOn(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

} // end namespace Obratia.Dib
