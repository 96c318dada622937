/*
 * Wraps a native audio filter object for managed callers. Each method passes the stored native
 * pointer to a ModulePINVOKE entry point and rethrows any exception the native side recorded.
 * Native pointers that come back are wrapped in owning managed objects, and a zero pointer becomes
 * null. The class sits on CAudioFilterInherit and CMediaFilter, and each level keeps its own
 * pointer to the same native object, so construction and disposal run through the whole chain.
 * Samples can be created either through a Result-returning call with an out parameter or through a
 * call that returns the sample directly.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Calls declared here use the pointer passed to the constructor, while inherited calls use the
/// upcast pointers held by the base classes.
/// </summary>
public class CAudioFilter : CAudioFilterInherit {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CAudioFilter_SWIGUpcast, and this class keeps cPtr
  /// unchanged for its own calls. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public
  CAudioFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a native call taking this argument gets a null pointer
  /// instead of a NullReferenceException being raised here.
  /// </summary>
  public static HandleRef getCPtr(CAudioFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. Once the handle is zero, a repeat call skips the native
  /// part and only reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // When owning, the flag is cleared before delete_CAudioFilter runs. Because of that,
        // CAudioFilterInherit.Dispose sees false and just clears its pointer instead of throwing
        // MethodAccessException. A non-owning wrapper only forgets the pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so each level up to CMediaFilter gets its
      // turn.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves the reference as it is; Upcast calls it after wrapping the pointer.
  /// </summary>
  public static void AutoUpcast(ref CAudioFilter dibObject) {
  }

  /// <summary>
  /// Builds an owning CAudioFilter over the interface pointer of any CObject, or returns null for
  /// null. Acquire runs on the source first, so the new owning wrapper is matched by an extra
  /// Acquire call on that source.
  /// </summary>
  public static CAudioFilter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAudioFilter result = new CAudioFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Asks the native object whether it matches the given type id, such as the Type field at the end
  /// of this class.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioFilter_IsType(swigCPtr, type);
    // The native call records an exception instead of throwing across the boundary. Checking
    // Pending right after each call rethrows it here, before the result reaches the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native outcome is wrapped as an owning Result. The dictionary overload below differs only
  /// in the argument it passes.
  /// </summary>
  public Result SetProperties(IProperties that) {
    Result ret = new Result(ModulePINVOKE.CAudioFilter_SetProperties_SWIG_0_0(swigCPtr, IProperties.getCPtr(that)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperties(CStringCVariantDictionary properties) {
    Result ret = new Result(ModulePINVOKE.CAudioFilter_SetProperties_SWIG_0_1(swigCPtr, CStringCVariantDictionary.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the CAudioProperties overload declared in CAudioFilterInherit. A CAudioProperties
  /// argument held in a CMediaProperties variable binds to the other overload at compile time and
  /// reaches a different native entry point.
  /// </summary>
  public override uint Evaluate(CAudioProperties inputProperties) {
    uint ret = ModulePINVOKE.CAudioFilter_Evaluate(swigCPtr, CAudioProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CUInt32Array EvaluateConflicts(CAudioProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_EvaluateConflicts(swigCPtr, CAudioProperties.getCPtr(inputProperties));
    // A zero native pointer gives null; otherwise the caller owns the returned array.
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same zero-to-null and ownership rule as EvaluateConflicts, and so do
  /// GetOutputFormats and GetInputConfigurations.
  /// </summary>
  public override CFourList GetInputFormats() {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_GetInputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetOutputFormats() {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_GetOutputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CAudioConfigurationArray GetInputConfigurations() {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_GetInputConfigurations(swigCPtr);
    CAudioConfigurationArray ret = (cPtr == IntPtr.Zero) ? null : new CAudioConfigurationArray(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Out-parameter form: native code writes the new sample's address into a pointer-sized unmanaged
  /// slot, and the Result reports the outcome.
  /// </summary>
  public Result CreateSilentSample(long duration, int channels, uint format, out CAudioSample sample) {
    IntPtr tempPtr_sample = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_tempRef_sample = new HandleRef(tempPtr_sample, tempPtr_sample);
    // The slot starts at zero, so if native code never writes to it, the finally block sets sample
    // to null.
    Marshal.WriteIntPtr(tempPtr_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFilter_CreateSilentSample__SWIG_0(swigCPtr, duration, channels, format, swig_tempRef_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cmemOut_sample = Marshal.ReadIntPtr(tempPtr_sample);
      Marshal.FreeHGlobal(tempPtr_sample);
      if (cmemOut_sample == IntPtr.Zero) sample = null; else {
        sample = new CAudioSample(cmemOut_sample, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Same slot handling as the out form of CreateSilentSample; the native call receives duration
  /// and length.
  /// </summary>
  public Result CreateSample(long duration, int length, out CAudioSample sample) {
    IntPtr tempPtr_sample = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_tempRef_sample = new HandleRef(tempPtr_sample, tempPtr_sample);
    Marshal.WriteIntPtr(tempPtr_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFilter_CreateSample__SWIG_0(swigCPtr, duration, length, swig_tempRef_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cmemOut_sample = Marshal.ReadIntPtr(tempPtr_sample);
      Marshal.FreeHGlobal(tempPtr_sample);
      if (cmemOut_sample == IntPtr.Zero) sample = null; else {
        sample = new CAudioSample(cmemOut_sample, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Same slot handling, but it takes channels and format instead of length, which selects a
  /// different native overload.
  /// </summary>
  public Result CreateSample(long duration, int channels, uint format, out CAudioSample sample) {
    IntPtr tempPtr_sample = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_tempRef_sample = new HandleRef(tempPtr_sample, tempPtr_sample);
    Marshal.WriteIntPtr(tempPtr_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFilter_CreateSample__SWIG_1(swigCPtr, duration, channels, format, swig_tempRef_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cmemOut_sample = Marshal.ReadIntPtr(tempPtr_sample);
      Marshal.FreeHGlobal(tempPtr_sample);
      if (cmemOut_sample == IntPtr.Zero) sample = null; else {
        sample = new CAudioSample(cmemOut_sample, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Same slot handling, with the sample described by a CAudioProperties; a null properties
  /// argument becomes a zero handle.
  /// </summary>
  public Result CreateSample(CAudioProperties properties, long duration, out CAudioSample sample) {
    IntPtr tempPtr_sample = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(IntPtr)));
    HandleRef swig_tempRef_sample = new HandleRef(tempPtr_sample, tempPtr_sample);
    Marshal.WriteIntPtr(tempPtr_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFilter_CreateSample__SWIG_2(swigCPtr, CAudioProperties.getCPtr(properties), duration, swig_tempRef_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cmemOut_sample = Marshal.ReadIntPtr(tempPtr_sample);
      Marshal.FreeHGlobal(tempPtr_sample);
      if (cmemOut_sample == IntPtr.Zero) sample = null; else {
        sample = new CAudioSample(cmemOut_sample, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Direct-return form: the sample, or null for a zero pointer, is the return value, and no Result
  /// is produced.
  /// </summary>
  public CAudioSample CreateSilentSample(long duration, int channels, uint format) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_CreateSilentSample__SWIG_1(swigCPtr, duration, channels, format);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    // AutoUpcast is given ret even when it is null.
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Direct-return counterpart of the duration-and-length out form, with the same null and
  /// ownership handling.
  /// </summary>
  public CAudioSample CreateSample(long duration, int length) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_CreateSample__SWIG_3(swigCPtr, duration, length);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioSample CreateSample(long duration, int channels, uint format) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_CreateSample__SWIG_4(swigCPtr, duration, channels, format);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioSample CreateSample(CAudioProperties properties, long duration) {
    IntPtr cPtr = ModulePINVOKE.CAudioFilter_CreateSample__SWIG_5(swigCPtr, CAudioProperties.getCPtr(properties), duration);
    CAudioSample ret = (cPtr == IntPtr.Zero) ? null : new CAudioSample(cPtr, true);
    CAudioSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized; IsType compares against ids like
  /// this one.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CAudioFilter_Type_get();
}

}
