/*
 * Exposes a native audio composition object to C# as a reader that mixes several added audio
 * readers into one output stream. Every method forwards the native pointer to a `ModulePINVOKE`
 * entry point and then rethrows any exception the native side queued during that call. Callers add
 * readers with `AddAudioReader`, shape the mix with channel count, gains and per-source channel
 * mappings, and then pull audio through `Begin`, `ReadSample`/`ReadSamples` and `End`. Native
 * pointers returned by these calls become new proxies that own the native object, and an
 * `IntPtr.Zero` result becomes null.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAssetAudioComposition : CAssetAudioReader {
  /// <summary>
  /// Pointer to the native object as this derived type; the base class keeps its own pointer,
  /// obtained through the upcast call in the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by `CAssetAudioComposition_SWIGUpcast`, while this
  /// class stores the unconverted pointer. Methods declared here therefore talk to the native
  /// object through the derived pointer. When `cMemoryOwn` is true, disposal deletes the native
  /// object.
  /// </summary>
  public CAssetAudioComposition(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetAudioComposition_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a handle wrapping `IntPtr.Zero` for a null proxy, so native calls receive a null
  /// pointer instead of the C# side throwing.
  /// </summary>
  public static HandleRef getCPtr(CAssetAudioComposition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so two concurrent disposals cannot both delete the native
  /// object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a second disposal or a base-class pass cannot
        // delete the object again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetAudioComposition(swigCPtr);
        }
        // The handle is zeroed whether or not this proxy owned the object. A disposed proxy then
        // skips this block on later calls.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs last and inside the same lock, so the base class releases its own
      // pointer only after the derived handle is cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Does nothing for this type, and `Upcast` still calls it.
  /// </summary>
  public static new void AutoUpcast(ref CAssetAudioComposition dibObject) {
  }

  /// <summary>
  /// Wraps the native interface pointer of any `CObject` in a new proxy of this type; a null input
  /// returns null.
  /// </summary>
  public static new CAssetAudioComposition Upcast(CObject dibObject) {
    if (dibObject == null)
        return null;
    // The new proxy takes ownership of the same native object that `dibObject` refers to.
    // `Acquire` runs first so the source and the new proxy can each release their own hold.
    dibObject.Acquire();
    CAssetAudioComposition derived = new CAssetAudioComposition(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  /// <summary>
  /// Builds a new debug view object on every read.
  /// </summary>
  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Creates the native composition from `properties` and takes ownership of it. If the native
  /// constructor queued an exception, the exception is thrown after the proxy already exists.
  /// </summary>
  public CAssetAudioComposition(CAudioProperties properties) : this(ModulePINVOKE.new_CAssetAudioComposition(CAudioProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CFourList GetFormats() {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioComposition_GetFormats(swigCPtr);
    // A zero pointer from native code means no format list, and the method returns null. Any other
    // pointer is wrapped in a proxy that owns it.
    CFourList ret = (proxyResult == IntPtr.Zero) ? null : new CFourList(proxyResult, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CAudioProperties GetProperties() {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioComposition_GetProperties(swigCPtr);
    CAudioProperties ret = (proxyResult == IntPtr.Zero) ? null : new CAudioProperties(proxyResult, true);
    // The returned properties proxy goes through `CAudioProperties.AutoUpcast` before it is handed
    // back; reader and sample results further down follow the same pattern.
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetAudioComposition_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetAudioComposition_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetAudioComposition_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetAudioComposition_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each `SeekTmp` overload calls its own native entry point. The overload without `options`
  /// leaves that choice to the native side.
  /// </summary>
  public override bool SeekTmp(long time, int options) {
    bool ret = ModulePINVOKE.CAssetAudioComposition_SeekTmp__SWIG_0(swigCPtr, time, options);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetAudioComposition_SeekTmp__SWIG_1(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetMemoryContext(CMemoryContext ctx) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetMemoryContext(swigCPtr, CMemoryContext.getCPtr(ctx)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CAudioSample ReadSample() {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioComposition_ReadSample__SWIG_0(swigCPtr);
    CAudioSample ret = (proxyResult == IntPtr.Zero) ? null : new CAudioSample(proxyResult, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the sample to the `out` parameter and returns the native status, whereas the
  /// parameterless overload returns the sample itself.
  /// </summary>
  public Result ReadSample(out CAudioSample sample) {
    // Eight bytes of unmanaged memory hold the pointer slot that native code fills with the new
    // sample.
    IntPtr swig_ptrTo_sample = Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_as_ptrTo_sample = new System.Runtime.InteropServices.HandleRef(swig_ptrTo_sample, swig_ptrTo_sample);
    // The slot is zeroed first, so a call that writes nothing yields a null sample instead of
    // reading uninitialised memory.
    Marshal.WriteIntPtr(swig_ptrTo_sample, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_ReadSample__SWIG_1_0(swigCPtr, swig_as_ptrTo_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_as_ptrTo_sample.Handle);
      Marshal.FreeHGlobal(swig_ptrTo_sample);
      // A zero slot means no sample was produced; any other value is wrapped in a proxy that owns
      // the native sample.
      if (cPtr == IntPtr.Zero)
      {
        sample = null;
      }
      else
      {
        sample = new CAudioSample(cPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// `frameCount` is passed through unchanged; how many frames come back is decided natively.
  /// </summary>
  public override CAudioSample ReadSamples(int frameCount) {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioComposition_ReadSamples__SWIG_0(swigCPtr, frameCount);
    CAudioSample ret = (proxyResult == IntPtr.Zero) ? null : new CAudioSample(proxyResult, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pointer-slot handling as `ReadSample(out ...)`, with `frameCount` forwarded to the native
  /// read.
  /// </summary>
  public Result ReadSamples(out CAudioSample sample, int frameCount) {
    IntPtr swig_ptrTo_sample = Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_as_ptrTo_sample = new System.Runtime.InteropServices.HandleRef(swig_ptrTo_sample, swig_ptrTo_sample);
    Marshal.WriteIntPtr(swig_ptrTo_sample, IntPtr.Zero);

    try {
      Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_ReadSamples__SWIG_1_0(swigCPtr, swig_as_ptrTo_sample, frameCount), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_as_ptrTo_sample.Handle);
      Marshal.FreeHGlobal(swig_ptrTo_sample);
      if (cPtr == IntPtr.Zero)
      {
        sample = null;
      }
      else
      {
        sample = new CAudioSample(cPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Each `SetWatermarkBeep` overload maps to a separate native entry point. Parameters that are
  /// left out are never sent from C#, so the native side decides their values.
  /// </summary>
  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume, int hertz) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetWatermarkBeep__SWIG_0(swigCPtr, on, offSeconds, onSeconds, volume, hertz), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds, float volume) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetWatermarkBeep__SWIG_1(swigCPtr, on, offSeconds, onSeconds, volume), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds, float onSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetWatermarkBeep__SWIG_2(swigCPtr, on, offSeconds, onSeconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on, float offSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetWatermarkBeep__SWIG_3(swigCPtr, on, offSeconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetWatermarkBeep(bool on) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetWatermarkBeep__SWIG_4(swigCPtr, on), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsWatermarkOn() {
    bool ret = ModulePINVOKE.CAssetAudioComposition_IsWatermarkOn(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes `reader` as a raw native pointer; a null reader is sent as a zero pointer.
  /// </summary>
  public Result AddAudioReader(CAssetAudioReader reader) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_AddAudioReader(swigCPtr, CAssetAudioReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAudioReaderCount() {
    int ret = ModulePINVOKE.CAssetAudioComposition_GetAudioReaderCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call creates a new owning proxy, even for the same index. An index the native side does
  /// not resolve yields null only if it returns a zero pointer.
  /// </summary>
  public CAssetAudioReader GetAudioReader(int index) {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioComposition_GetAudioReader(swigCPtr, index);
    CAssetAudioReader ret = (proxyResult == IntPtr.Zero) ? null : new CAssetAudioReader(proxyResult, true);
    CAssetAudioReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetAudioReaderProperties(int index) {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioComposition_GetAudioReaderProperties(swigCPtr, index);
    CAudioProperties ret = (proxyResult == IntPtr.Zero) ? null : new CAudioProperties(proxyResult, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOutputChannelCount(int channelCount) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetOutputChannelCount(swigCPtr, channelCount), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A static conversion with no native instance. It still checks for a pending native exception.
  /// </summary>
  public static float LinearToDecibel(float linearGain) {
    float ret = ModulePINVOKE.CAssetAudioComposition_LinearToDecibel(linearGain);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static float DecibelToLinear(float decibelGain) {
    float ret = ModulePINVOKE.CAssetAudioComposition_DecibelToLinear(decibelGain);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMasterGain(float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetMasterGain(swigCPtr, gain), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetMasterGain() {
    float ret = ModulePINVOKE.CAssetAudioComposition_GetMasterGain(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// `gain` is an opaque float-pointer wrapper, not an `out` parameter, so the caller supplies the
  /// storage that the native call receives.
  /// </summary>
  public Result GetOutputGain(int outputChannel, SWIGTYPE_p_float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_GetOutputGain(swigCPtr, outputChannel, SWIGTYPE_p_float.getCPtr(gain)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOutputGain(int outputChannel, float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetOutputGain(swigCPtr, outputChannel, gain), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clears the native mapping state in one call; `GetMappingCount` reads how many mappings each
  /// source still has.
  /// </summary>
  public Result ClearAllMappings() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_ClearAllMappings(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// `sourceIndex` selects one added reader, and the count is the number of valid `mapIndex` values
  /// for `GetMapping` and `RemoveMapping`.
  /// </summary>
  public int GetMappingCount(int sourceIndex) {
    int ret = ModulePINVOKE.CAssetAudioComposition_GetMappingCount(swigCPtr, sourceIndex);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps one input channel of a source to one output channel. The four-argument overload omits
  /// `phase` and calls a different native entry point.
  /// </summary>
  public Result SetMapping(int sourceIndex, int inputChannel, int outputChannel, float gain, float phase) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetMapping__SWIG_0(swigCPtr, sourceIndex, inputChannel, outputChannel, gain, phase), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMapping(int sourceIndex, int inputChannel, int outputChannel, float gain) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_SetMapping__SWIG_1(swigCPtr, sourceIndex, inputChannel, outputChannel, gain), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four `out` values are marshalled directly from the native call, with no intermediate
  /// buffer.
  /// </summary>
  public Result GetMapping(int sourceIndex, int mapIndex, out int inputChannel, out int outputChannel, out float gain, out float phase) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_GetMapping(swigCPtr, sourceIndex, mapIndex, out inputChannel, out outputChannel, out gain, out phase), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveMapping(int sourceIndex, int mapIndex) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioComposition_RemoveMapping(swigCPtr, sourceIndex, mapIndex), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialised, and it hides the base class's
  /// `Type`.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CAssetAudioComposition_Type_get();
}

}
