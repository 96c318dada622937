/*
 * Wraps a native subtitle transform filter so managed code can set up media properties, push input
 * samples in and pull output samples out. Each wrapped method forwards through ModulePINVOKE with
 * swigCPtr and rethrows any exception left pending by that call before returning. Native results
 * come back as Result wrappers. Returned pointers become CSubtitleProperties or CSubtitleSample
 * wrappers, or null when the pointer is zero.
 */
namespace Obratia.Dib {

public class CSubtitleTransformFilterInherit : CSubtitleFilter {
  /// <summary>
  /// Native pointer exactly as passed to the constructor, before the upcast. HandleRef keeps this
  /// wrapper from being collected while a native call that uses it is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast call for its own use, while
  /// swigCPtr keeps the unconverted pointer for this class's entry points; cMemoryOwn is handed on
  /// to the base unchanged.
  /// </summary>
  public CSubtitleTransformFilterInherit(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleTransformFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so it accepts null: a null wrapper becomes a HandleRef over IntPtr.Zero, so native code
  /// receives a null pointer rather than a NullReferenceException being raised here.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CSubtitleTransformFilterInherit obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so concurrent Dispose calls run one at a time. A non-owning wrapper
  /// forgets its pointer and then lets the base dispose. An owning wrapper calls no native delete:
  /// it clears swigCMemOwn and throws MethodAccessException, which leaves swigCPtr set and skips
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override Result AddInputMedia(CSubtitleProperties properties) {
    // getCPtr turns a null properties argument into a zero pointer for the native call.
    Result ret = new Result(ModulePINVOKE.CSubtitleTransformFilterInherit_AddInputMedia(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    // This check follows every native call, so an exception recorded during that call surfaces
    // here as a managed throw instead of the caller receiving the Result as if nothing happened.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputMediaCount() {
    int ret = ModulePINVOKE.CSubtitleTransformFilterInherit_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CMediaProperties GetInputMedia(int index) {
    // The index overload has to match the base signature, so it is typed CMediaProperties even
    // though the object it builds is a CSubtitleProperties; a zero pointer from native code yields
    // null.
    global::System.IntPtr cPtr = ModulePINVOKE.CSubtitleTransformFilterInherit_GetInputMedia__SWIG_0(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    // AutoUpcast takes ret by ref, so it may replace the wrapper before it is returned; the
    // pending-exception check runs only after that.
    CSubtitleProperties.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload that keeps the subtitle-specific CSubtitleProperties return type for
  /// callers that need no index.
  /// </summary>
  public CSubtitleProperties GetInputMedia() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSubtitleTransformFilterInherit_GetInputMedia__SWIG_1(swigCPtr);
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CSubtitleTransformFilterInherit_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Output-side twin of GetInputMedia(int): the same CMediaProperties signature, a
  /// CSubtitleProperties object, and null for a zero pointer.
  /// </summary>
  public override CMediaProperties GetOutputMedia(int index) {
    global::System.IntPtr cPtr = ModulePINVOKE.CSubtitleTransformFilterInherit_GetOutputMedia__SWIG_0(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleProperties GetOutputMedia() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSubtitleTransformFilterInherit_GetOutputMedia__SWIG_1(swigCPtr);
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new wrapper, so two calls can give two distinct managed objects even when
  /// native code returns the same pointer.
  /// </summary>
  public CSubtitleProperties GetInputProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSubtitleTransformFilterInherit_GetInputProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSubtitleProperties GetOutputProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSubtitleTransformFilterInherit_GetOutputProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::System.Obsolete("Please call SetFourProperty with the named property CodeBookProperty::MediaFilter::OutputFormat instead.")]
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CSubtitleTransformFilterInherit_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The properties travel by native pointer; passing null sends a zero pointer through getCPtr.
  /// </summary>
  public Result SetInputProperties(CSubtitleProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSubtitleTransformFilterInherit_SetInputProperties(swigCPtr, CSubtitleProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CSubtitleTransformFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pushes one sample into the filter. It is virtual so a subclass can intercept it; this
  /// implementation only forwards to native code.
  /// </summary>
  public virtual Result WriteSample(CSubtitleSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CSubtitleTransformFilterInherit_WriteSample(swigCPtr, CSubtitleSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code reports the sample by writing a pointer into an unmanaged slot. The slot is 8
  /// bytes, which holds a pointer in both 32- and 64-bit processes. It is zeroed first so that a
  /// call that writes nothing reads back as null.
  /// </summary>
  public virtual Result ReadSample(out CSubtitleSample outputSample) {
    System.IntPtr outputSamplePtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef outputSampleBuf = new System.Runtime.InteropServices.HandleRef(outputSamplePtr, outputSamplePtr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(outputSamplePtr, global::System.IntPtr.Zero);
    try { Result ret = new Result(ModulePINVOKE.CSubtitleTransformFilterInherit_ReadSample(swigCPtr, outputSampleBuf), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally { System.IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(outputSamplePtr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(outputSamplePtr);
      if (cPtr == global::System.IntPtr.Zero) {
        outputSample = null;
      } else {
        outputSample = new CSubtitleSample(cPtr, true);
        CSubtitleSample.AutoUpcast(ref outputSample);
      }
    }
  }

  /// <summary>
  /// Readiness is read from native state at call time and is not cached, so it can change between
  /// calls.
  /// </summary>
  public bool IsInputMediaReady() {
    bool ret = ModulePINVOKE.CSubtitleTransformFilterInherit_IsInputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOutputMediaReady() {
    bool ret = ModulePINVOKE.CSubtitleTransformFilterInherit_IsOutputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pending counts come from the native filter on each call; the managed side keeps no copy of
  /// them.
  /// </summary>
  public int GetPendingInputSampleCount() {
    int ret = ModulePINVOKE.CSubtitleTransformFilterInherit_GetPendingInputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount() {
    int ret = ModulePINVOKE.CSubtitleTransformFilterInherit_GetPendingOutputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Formats come back as raw uint codes and are returned unchanged.
  /// </summary>
  public uint GetInputFormat() {
    uint ret = ModulePINVOKE.CSubtitleTransformFilterInherit_GetInputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CSubtitleTransformFilterInherit_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
