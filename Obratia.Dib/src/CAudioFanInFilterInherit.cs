/*
 * Wraps a native fan-in audio filter for managed callers. Each method forwards this level's native
 * pointer to a ModulePINVOKE entry, wraps any returned pointer in a managed object, and rethrows
 * any exception the native side left pending. Pointers are kept per class level: the constructor
 * hands the base an upcast pointer, keeps the original here, and Dispose zeroes this level's
 * pointer before calling the base. ReadSample returns its sample through an unmanaged out cell
 * that is freed on both the return and the throw path.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAudioFanInFilterInherit : CAudioFilter {
  /// <summary>
  /// Native pointer as seen by this class level; the base classes hold their own upcast copies, and
  /// Dispose zeroes only this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built from the pointer converted to the base type, so base methods reach the
  /// matching native subobject; the ownership flag passes down unchanged.
  /// </summary>
  public CAudioFanInFilterInherit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFanInFilterInherit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which the native entries receive as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CAudioFanInFilterInherit obj) {
    if (obj != null)
      return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Locked so concurrent Dispose calls cannot both act on the same pointer. For an owning wrapper
  /// the flag is cleared before the throw, so base.Dispose is skipped on that call, while a repeat
  /// call skips the throw, zeroes the pointer and reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {

        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CAudioProperties GetOutputMedia() {
    IntPtr cPtr = ModulePINVOKE.CAudioFanInFilterInherit_GetOutputMedia(swigCPtr);
    // The returned properties are owned by the new wrapper; a zero pointer becomes null instead of
    // an exception.
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    // Checked after the result is wrapped, so an exception queued by the native call is rethrown
    // here rather than lost.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CAudioProperties GetOutputProperties() {
    IntPtr cPtr = ModulePINVOKE.CAudioFanInFilterInherit_GetOutputProperties(swigCPtr);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [Obsolete("Please call SetFourProperty with the named property CodeBookProperty::MediaFilter::OutputFormat instead.")]
  public Result SetOutputFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAudioFanInFilterInherit_SetOutputFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAudioFanInFilterInherit_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadSample(out CAudioSample outputSample) {
    // A pointer-sized unmanaged cell (8 bytes in a 64-bit process) receives the native sample
    // pointer.
    IntPtr outputSample_ptr_intptr = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef outputSample_ptr = new HandleRef(outputSample_ptr_intptr, outputSample_ptr_intptr);
    // Zeroed first, so if the native side writes nothing the read-back sees zero and the out value
    // is null.
    Marshal.WriteIntPtr(outputSample_ptr_intptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFanInFilterInherit_ReadSample__SWIG_0(swigCPtr, outputSample_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr outputSample_value_intptr = Marshal.ReadIntPtr(outputSample_ptr_intptr);
      Marshal.FreeHGlobal(outputSample_ptr_intptr);
      if (outputSample_value_intptr == IntPtr.Zero) {
        outputSample = null;
      } else {
        // A non-zero pointer is wrapped as owned by the caller's new sample wrapper.
        outputSample = new CAudioSample(outputSample_value_intptr, true);
        CAudioSample.AutoUpcast(ref outputSample);
      }
    }
  }

  /// <summary>
  /// Same out-cell handling as the overload above; the index is passed unchanged to a separate
  /// native entry.
  /// </summary>
  public override Result ReadSample(int index, out CAudioSample outputSample) {
    IntPtr outputSample_ptr_intptr = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef outputSample_ptr = new HandleRef(outputSample_ptr_intptr, outputSample_ptr_intptr);
    Marshal.WriteIntPtr(outputSample_ptr_intptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioFanInFilterInherit_ReadSample__SWIG_1(swigCPtr, index, outputSample_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr outputSample_value_intptr = Marshal.ReadIntPtr(outputSample_ptr_intptr);
      Marshal.FreeHGlobal(outputSample_ptr_intptr);
      if (outputSample_value_intptr == IntPtr.Zero) {
        outputSample = null;
      } else {
        outputSample = new CAudioSample(outputSample_value_intptr, true);
        CAudioSample.AutoUpcast(ref outputSample);
      }
    }
  }

  public bool IsOutputMediaReady() {
    bool ret = ModulePINVOKE.CAudioFanInFilterInherit_IsOutputMediaReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount() {
    int ret = ModulePINVOKE.CAudioFanInFilterInherit_GetPendingOutputSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CAudioFanInFilterInherit_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
