/*
 * Base wrapper for native video filters, below CVideoFanOutFilterInherit and above
 * CVideoFilterInherit. It exposes type checks, evaluation of input properties, input and output
 * format lists, input configurations, and several ways to create black or sized samples. Static
 * members need no filter instance, while instance overloads pass this filter's pointer. The
 * out-parameter overloads give native code a zeroed unmanaged slot, then read back and wrap the
 * pointer it wrote. They do this in a finally block, so a sample produced before a pending
 * exception is still wrapped.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CVideoFilter : CVideoFilterInherit {
  /// <summary>
  /// This level's own native pointer. The base receives the upcast pointer from the constructor.
  /// </summary>
  private HandleRef swigCPtr;

  public CVideoFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes only when this wrapper owns the object. Clearing the flag first means the base
          // Dispose no longer sees ownership.
          ModulePINVOKE.delete_CVideoFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVideoFilter dibObject) {
  }

  public static CVideoFilter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    // Builds an owning wrapper from the interface pointer returned by GetInterfaceCPtr, after
    // acquiring the source, because the new wrapper deletes what it owns.
    CVideoFilter ret = new CVideoFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

    public object DebugProperties {
      get {
        return Obratia.Dib.Module.DebugProperties.Create(this);
      }
    }

  /// <summary>
  /// Read from native code once, when the class is initialised, and never refreshed.
  /// SecondFrameInPair below works the same way.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVideoFilter_Type_get();

  public static readonly int SecondFrameInPair = ModulePINVOKE.CVideoFilter_SecondFrameInPair_get();

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoFilter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint Evaluate(CVideoProperties inputProperties) {
    // Returns the native result as a raw uint with no wrapping. Only a pending native exception
    // interrupts it.
    uint ret = ModulePINVOKE.CVideoFilter_Evaluate(swigCPtr, CVideoProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CUInt32Array EvaluateConflicts(CVideoProperties inputProperties) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_EvaluateConflicts(swigCPtr, CVideoProperties.getCPtr(inputProperties));
    // This and the format and configuration lists below come back as owning wrappers, so the
    // caller frees them. A zero pointer gives null.
    CUInt32Array ret = (cPtr == IntPtr.Zero) ? null : new CUInt32Array(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetInputFormats() {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_GetInputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetOutputFormats() {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_GetOutputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CVideoConfigurationArray GetInputConfigurations() {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_GetInputConfigurations(swigCPtr);
    CVideoConfigurationArray ret = (cPtr == IntPtr.Zero) ? null : new CVideoConfigurationArray(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CVideoSample CreateBlackSample(CVideoProperties properties, CMemoryContext context, bool opaque) {
    // Static overload that creates the sample in the given memory context instead of through a
    // filter instance. The opaque flag is passed through as given.
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_CreateBlackSample__SWIG_0(CVideoProperties.getCPtr(properties), CMemoryContext.getCPtr(context), opaque);
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CVideoSample CreateBlackSample(CVideoProperties properties, CMemoryContext context) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_CreateBlackSample__SWIG_1(CVideoProperties.getCPtr(properties), CMemoryContext.getCPtr(context));
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance overloads use this filter's handle in place of an explicit memory context.
  /// </summary>
  public CVideoSample CreateBlackSample(CVideoProperties properties, bool opaque) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_CreateBlackSample__SWIG_2(swigCPtr, CVideoProperties.getCPtr(properties), opaque);
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoSample CreateBlackSample(CVideoProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_CreateBlackSample__SWIG_3(swigCPtr, CVideoProperties.getCPtr(properties));
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result CreateBlackSample(CVideoProperties properties, bool opaque, out CVideoSample sample) {
    // Allocates an 8-byte unmanaged slot, large enough for a pointer in 32-bit and 64-bit
    // processes, for native code to write the new sample's address into.
    IntPtr SwigtmpCVideoSamplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleLocal = new HandleRef(SwigtmpCVideoSamplePtr, SwigtmpCVideoSamplePtr);
    // Zeroing the slot means a call that writes nothing yields a null sample rather than a stray
    // address.
    Marshal.WriteIntPtr(SwigtmpCVideoSamplePtr, IntPtr.Zero);
    try {
    // sampleLocal holds the slot address in both fields, so native code receives a pointer to the
    // slot.
    Result ret = new Result(ModulePINVOKE.CVideoFilter_CreateBlackSample__SWIG_4(swigCPtr, CVideoProperties.getCPtr(properties), opaque, sampleLocal), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    {
      // Runs whether or not the check above throws, so the slot is freed and sample is assigned on
      // every path. A nonzero pointer becomes an owning CVideoSample.
      IntPtr swigtmpret = Marshal.ReadIntPtr(SwigtmpCVideoSamplePtr);
      Marshal.FreeHGlobal(SwigtmpCVideoSamplePtr);
      if (swigtmpret == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CVideoSample(swigtmpret, true);
CVideoSample.AutoUpcast(ref sample);
      }
    }
  }
  }

  public Result CreateBlackSample(CVideoProperties properties, out CVideoSample sample) {
    // Same slot handling as the overload above, without the opaque argument.
    IntPtr SwigtmpCVideoSamplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleLocal = new HandleRef(SwigtmpCVideoSamplePtr, SwigtmpCVideoSamplePtr);
    Marshal.WriteIntPtr(SwigtmpCVideoSamplePtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CVideoFilter_CreateBlackSample__SWIG_5(swigCPtr, CVideoProperties.getCPtr(properties), sampleLocal), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    {
      IntPtr swigtmpret = Marshal.ReadIntPtr(SwigtmpCVideoSamplePtr);
      Marshal.FreeHGlobal(SwigtmpCVideoSamplePtr);
      if (swigtmpret == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CVideoSample(swigtmpret, true);
CVideoSample.AutoUpcast(ref sample);
      }
    }
  }
  }

  public static CVideoSample CreateSample(CVideoProperties properties, CMemoryContext context) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_CreateSample__SWIG_0(CVideoProperties.getCPtr(properties), CMemoryContext.getCPtr(context));
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result CreateSample(int length, out CVideoSample sample) {
    // Same out-slot pattern. The length is passed to native code as given, with no check here.
    IntPtr SwigtmpCVideoSamplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleLocal = new HandleRef(SwigtmpCVideoSamplePtr, SwigtmpCVideoSamplePtr);
    Marshal.WriteIntPtr(SwigtmpCVideoSamplePtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CVideoFilter_CreateSample__SWIG_1(swigCPtr, length, sampleLocal), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    {
      IntPtr swigtmpret = Marshal.ReadIntPtr(SwigtmpCVideoSamplePtr);
      Marshal.FreeHGlobal(SwigtmpCVideoSamplePtr);
      if (swigtmpret == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CVideoSample(swigtmpret, true);
CVideoSample.AutoUpcast(ref sample);
      }
    }
  }
  }

  /// <summary>
  /// Same out-slot pattern, with the sample built from the given properties.
  /// </summary>
  public Result CreateSample(CVideoProperties properties, out CVideoSample sample) {
    IntPtr SwigtmpCVideoSamplePtr = Marshal.AllocHGlobal(8);
    HandleRef sampleLocal = new HandleRef(SwigtmpCVideoSamplePtr, SwigtmpCVideoSamplePtr);
    Marshal.WriteIntPtr(SwigtmpCVideoSamplePtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CVideoFilter_CreateSample__SWIG_2(swigCPtr, CVideoProperties.getCPtr(properties), sampleLocal), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
    {
      IntPtr swigtmpret = Marshal.ReadIntPtr(SwigtmpCVideoSamplePtr);
      Marshal.FreeHGlobal(SwigtmpCVideoSamplePtr);
      if (swigtmpret == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CVideoSample(swigtmpret, true);
CVideoSample.AutoUpcast(ref sample);
      }
    }
  }
  }

  public virtual CVideoSample CreateSample(int length) {
    // Virtual: an override replaces this native call. This version forwards the length and gives
    // ownership of the result to the caller.
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_CreateSample__SWIG_3(swigCPtr, length);
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CVideoSample CreateSample(CVideoProperties properties) {
    IntPtr cPtr = ModulePINVOKE.CVideoFilter_CreateSample__SWIG_4(swigCPtr, CVideoProperties.getCPtr(properties));
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
    CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
