/*
 * Wraps a native audio mixer object so managed code can drive it through the ModulePINVOKE entry
 * points, which take the stored native pointer. The mixer is set up with output properties, given
 * sources with AddSource, and routed per channel with SetMapping and gains. Audio is then pushed
 * per source with SetSample and pulled with Mix, between Begin and End. Each native call is
 * followed by a check of SWIGPendingException, so an error raised on the native side comes back as
 * a managed exception. Returned objects are wrapped as owning wrappers.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Obratia.Dib {
public class CAssetAudioMixer : CObject, IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef so this wrapper stays reachable while a native call that
  /// received it is still running; reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposing this wrapper deletes the native mixer; when false, the native object is
  /// left alone.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without calling into native code; cMemoryOwn decides whether
  /// Dispose will delete it.
  /// </summary>
  public CAssetAudioMixer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetAudioMixer obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call hands it a null
    // pointer rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAssetAudioMixer() {
    // Finalizer path: frees the native object if Dispose was never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Finalization is suppressed because the native object has already been released, so the
    // finalizer's Dispose(false) would have nothing left to do.
    global::System.GC.SuppressFinalize(this);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this object's CObject interface pointer and wraps it with this
    // wrapper as the keep-alive owner.
    return new HandleRef(this, ModulePINVOKE.CAssetAudioMixer_CObject_GetInterfaceCPtr(swigCPtr.Handle));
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
  public static void AutoUpcast(ref CAssetAudioMixer dibObject) {
  }

/// <summary>
/// WARNING: Internal use by generated wrapper code only.  Do not use.
/// Allocates a new wrapper and calls Acquire.
/// </summary>
  public static CAssetAudioMixer Upcast(CObject dibObject) {
    // A null source yields null rather than a wrapper over a zero pointer.
    if (dibObject == null) return null;
    // Acquire runs before the owning wrapper is built; the new wrapper's own Dispose later calls
    // delete_CAssetAudioMixer independently of the source wrapper.
    dibObject.Acquire();
    CAssetAudioMixer ret	= new CAssetAudioMixer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Builds a fresh debug view on every read, so inspecting it repeatedly creates new objects each
  /// time.
  /// </summary>
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }


  /// <summary>
  /// Creates the native mixer from the given output properties and takes ownership of it; a null
  /// properties argument is passed on as a null pointer.
  /// </summary>
  public CAssetAudioMixer(CAudioProperties properties) : this(ModulePINVOKE.new_CAssetAudioMixer(CAudioProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
  
  [SuppressMessage("UnknownRules", "MA1012", Justification="SWIG generated code")]
  protected virtual void Dispose(bool disposing) {
    // The lock keeps two concurrent Dispose calls, such as an explicit Dispose racing the
    // finalizer, from deleting the same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a later call will not delete again
          // even if this wrapper is reused.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetAudioMixer(swigCPtr);
        }
        // Zeroing the handle makes further Dispose calls no-ops; any other method called
        // afterwards passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Read once from native code when the type is initialized, not on each access.
  /// </summary>
  public static readonly int kMaxOutputChannelCount = ModulePINVOKE.CAssetAudioMixer_kMaxOutputChannelCount_get();
  public Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioMixer_GetProperties(swigCPtr);
    // A null native result becomes a null wrapper; otherwise the caller owns the returned
    // properties and should dispose them.
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// sourceIndex selects a source added with AddSource; a null sample is passed as a null pointer.
  /// </summary>
  public Result SetSample(int sourceIndex, CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_SetSample(swigCPtr, sourceIndex, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Mix(out CAudioSample sample) {
    // Native code writes the mixed sample's pointer into this 8-byte unmanaged slot, which stands
    // in for a pointer-to-pointer argument.
    IntPtr new_point = Marshal.AllocHGlobal(8);
    HandleRef csref = new HandleRef(new_point, new_point);
    // The slot starts as zero so that if native code writes nothing, the out parameter ends up
    // null.
    Marshal.WriteIntPtr(new_point, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_Mix(swigCPtr, csref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Reading the slot in finally means sample is assigned even when a pending native exception
      // is thrown, and the unmanaged slot is always freed.
      IntPtr temPtr = Marshal.ReadIntPtr(new_point);
      Marshal.FreeHGlobal(new_point);
      if (temPtr == IntPtr.Zero) {
        sample = null;
      } else {
        // A non-zero pointer is wrapped as an owning sample, so the caller is responsible for
        // disposing it.
        sample = new CAudioSample(temPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Registers another input whose format is described by sourceProperties; its position among the
  /// sources is the index later used by SetSample, SetMapping and GetMapping.
  /// </summary>
  public Result AddSource(CAudioProperties sourceProperties) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_AddSource(swigCPtr, CAudioProperties.getCPtr(sourceProperties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSourceCount() {
    int ret = ModulePINVOKE.CAssetAudioMixer_GetSourceCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetSourceProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioMixer_GetSourceProperties(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is forwarded unchecked; any limit such as kMaxOutputChannelCount is enforced on the
  /// native side.
  /// </summary>
  public Result SetOutputChannelCount(int channelCount) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_SetOutputChannelCount(swigCPtr, channelCount), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both gain conversions are static and run entirely in native code, with no mixer instance
  /// needed.
  /// </summary>
  public static float LinearToDecibel(float linearGain) {
    float ret = ModulePINVOKE.CAssetAudioMixer_LinearToDecibel(linearGain);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static float DecibelToLinear(float decibelGain) {
    float ret = ModulePINVOKE.CAssetAudioMixer_DecibelToLinear(decibelGain);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMasterGain(float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_SetMasterGain(swigCPtr, gain), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetMasterGain() {
    float ret = ModulePINVOKE.CAssetAudioMixer_GetMasterGain(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The gain is passed as a wrapped native float pointer rather than a managed out parameter.
  /// </summary>
  public Result GetOutputGain(int outputChannel, SWIGTYPE_p_float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_GetOutputGain(swigCPtr, outputChannel, SWIGTYPE_p_float.getCPtr(gain)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOutputGain(int outputChannel, float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_SetOutputGain(swigCPtr, outputChannel, gain), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ClearAllMappings() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_ClearAllMappings(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Together with GetMapping and RemoveMapping, mapIndex values run over the count this returns
  /// for the same source.
  /// </summary>
  public int GetMappingCount(int sourceIndex) {
    int ret = ModulePINVOKE.CAssetAudioMixer_GetMappingCount(swigCPtr, sourceIndex);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMapping(int sourceIndex, int inputChannel, int outputChannel, float gain, float phase) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_SetMapping__SWIG_0(swigCPtr, sourceIndex, inputChannel, outputChannel, gain, phase), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls a separate native entry point that takes no phase, leaving its value to
  /// the native side.
  /// </summary>
  public Result SetMapping(int sourceIndex, int inputChannel, int outputChannel, float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_SetMapping__SWIG_1(swigCPtr, sourceIndex, inputChannel, outputChannel, gain), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four values are marshalled back as managed out parameters and are assigned even when the
  /// Result reports a failure.
  /// </summary>
  public Result GetMapping(int sourceIndex, int mapIndex, out int inputChannel, out int outputChannel, out float gain, out float phase) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_GetMapping(swigCPtr, sourceIndex, mapIndex, out inputChannel, out outputChannel, out gain, out phase), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveMapping(int sourceIndex, int mapIndex) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioMixer_RemoveMapping(swigCPtr, sourceIndex, mapIndex), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetAudioMixer_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetAudioMixer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so a call through an object reference still reaches
  /// object.GetHashCode, not the native hash.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetAudioMixer_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString and returns a native CString wrapper owned by the caller, or null
  /// if native code returns none.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAssetAudioMixer_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object with no managed
  /// bookkeeping.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAssetAudioMixer_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetAudioMixer_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetAudioMixer_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

} // end namespace Obratia.Dib
