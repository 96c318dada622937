/*
 * Exposes a native media filter to managed code by forwarding each method through ModulePINVOKE
 * with the pointer held in swigCPtr. After each native call it rethrows any exception the native
 * side left pending. Media descriptions are added with AddInputMedia and read back by index.
 * Samples move in and out by index through WriteSample and ReadSample, or through native callbacks
 * installed with the two setters. Native objects returned by the getters are wrapped with
 * ownership, so the returned wrapper becomes responsible for deleting them.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMediaFilter : CProperties {
  /// <summary>
  /// Pointer to the filter as its own type; the base class gets a separately upcast pointer from
  /// CMediaFilter_SWIGUpcast, so calls in this class must use this field rather than the base's.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership is passed to the base unchanged, so both layers agree on whether disposal deletes
  /// the native object.
  /// </summary>
  public CMediaFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMediaFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locked so concurrent disposal or finalization cannot delete twice; the ownership flag is
  /// cleared before the delete and the handle zeroed after, so a repeated call skips the native
  /// delete but still reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    /// <summary>
    /// Acquire runs before an owning wrapper is built around the same interface pointer, so the
    /// delete this wrapper performs on disposal is matched by a reference taken here rather than
    /// the caller's; a null argument returns null without touching anything.
    /// </summary>
    public new static CMediaFilter Upcast(CObject dibObject){
      if(dibObject == null) {
        return null;
      }
      dibObject.Acquire();
      var r = new CMediaFilter(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref r);
      return r;
    }

    public Object DebugProperties => Obratia.Dib.Module.DebugProperties.Create(this);
    public static new void AutoUpcast(ref CMediaFilter dibObject)
    {
    }

  /// <summary>
  /// Every wrapper below follows the same order: call native, then check SWIGPendingException and
  /// throw it, so native errors surface as managed exceptions instead of a return value.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaFilter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint Evaluate(CMediaProperties inputProperties) {
    uint ret = ModulePINVOKE.CMediaFilter_Evaluate(swigCPtr, CMediaProperties.getCPtr(inputProperties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AddInputMedia(CMediaProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMediaFilter_AddInputMedia(swigCPtr, CMediaProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetInputMediaCount() {
    int ret = ModulePINVOKE.CMediaFilter_GetInputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the wrapper is created with ownership before the
  /// pending-exception check, so if that check throws, the wrapper is left for the finalizer to
  /// dispose.
  /// </summary>
  public virtual CMediaProperties GetInputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CMediaFilter_GetInputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetOutputMediaCount() {
    int ret = ModulePINVOKE.CMediaFilter_GetOutputMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CMediaProperties GetOutputMedia(int index) {
    IntPtr cPtr = ModulePINVOKE.CMediaFilter_GetOutputMedia(swigCPtr, index);
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CMediaFilter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CMediaFilter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMemoryContext(CMemoryContext memoryContext) {
    ModulePINVOKE.CMediaFilter_SetMemoryContext(swigCPtr, CMemoryContext.getCPtr(memoryContext));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMemoryContext GetMemoryContext() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilter_GetMemoryContext(swigCPtr);
    CMemoryContext ret = (cPtr == IntPtr.Zero) ? null : new CMemoryContext(cPtr, true);
    CMemoryContext.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The format list is wrapped without an AutoUpcast step, unlike the media getters.
  /// </summary>
  public virtual CFourList GetInputFormats() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilter_GetInputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CFourList GetOutputFormats() {
    IntPtr cPtr = ModulePINVOKE.CMediaFilter_GetOutputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteSample(int index, CMediaSample inputSample) {
    Result ret = new Result(ModulePINVOKE.CMediaFilter_WriteSample(swigCPtr, index, CMediaSample.getCPtr(inputSample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes the sample pointer into an 8-byte unmanaged slot allocated here.
  /// </summary>
  public virtual Result ReadSample(int index, out CMediaSample outputSample) {
    IntPtr cPtrOutputSample = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef pOutputSample = new HandleRef(cPtrOutputSample, cPtrOutputSample);
    // The slot is zeroed first so that if native code stores nothing, outputSample comes back null
    // rather than wrapping leftover memory.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(cPtrOutputSample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMediaFilter_ReadSample(swigCPtr, index, pOutputSample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tempPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(cPtrOutputSample);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(cPtrOutputSample);
      if(tempPtr == IntPtr.Zero) {
        outputSample = null;
      }
      else {
       outputSample = new CMediaSample(tempPtr, true);
       CMediaSample.AutoUpcast(ref outputSample);
      }
    }
  }

  /// <summary>
  /// Overload without a timeout; the other overload passes milliseconds to a separate native entry
  /// point.
  /// </summary>
  public bool WaitForInputMedia() {
    bool ret = ModulePINVOKE.CMediaFilter_WaitForInputMedia__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool WaitForInputMedia(int milliseconds) {
    bool ret = ModulePINVOKE.CMediaFilter_WaitForInputMedia__SWIG_1(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool WaitForOutputMedia() {
    bool ret = ModulePINVOKE.CMediaFilter_WaitForOutputMedia__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool WaitForOutputMedia(int milliseconds) {
    bool ret = ModulePINVOKE.CMediaFilter_WaitForOutputMedia__SWIG_1(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsInputMediaReady(int index) {
    bool ret = ModulePINVOKE.CMediaFilter_IsInputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsOutputMediaReady(int index) {
    bool ret = ModulePINVOKE.CMediaFilter_IsOutputMediaReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingInputSampleCount(int index) {
    int ret = ModulePINVOKE.CMediaFilter_GetPendingInputSampleCount(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPendingOutputSampleCount(int index) {
    int ret = ModulePINVOKE.CMediaFilter_GetPendingOutputSampleCount(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void Flush() {
    ModulePINVOKE.CMediaFilter_Flush(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Result Drain() {
    Result ret = new Result(ModulePINVOKE.CMediaFilter_Drain(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CMediaFilter_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDraining() {
    bool ret = ModulePINVOKE.CMediaFilter_IsDraining(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReady() {
    bool ret = ModulePINVOKE.CMediaFilter_IsReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetInputFormat(int index) {
    uint ret = ModulePINVOKE.CMediaFilter_GetInputFormat(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat(int index) {
    uint ret = ModulePINVOKE.CMediaFilter_GetOutputFormat(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The delegate and both context pointers go straight to native code, which receives the context
  /// values unchanged alongside each sample.
  /// </summary>
  public Result SetReceiveOutputSample(ReceiveOutputSample receiveOutput, IntPtr context1, IntPtr context2) {
    Result ret = new Result(ModulePINVOKE.CMediaFilter_SetReceiveOutputSample(swigCPtr, receiveOutput, context1, context2), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetGetInputSample(GetInputSample getInput, IntPtr context1, IntPtr context2) {
    Result ret = new Result(ModulePINVOKE.CMediaFilter_SetGetInputSample(swigCPtr, getInput, context1, context2), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Signature native code uses to call back for input: sample pointer, stream index and the two
  /// context pointers from SetGetInputSample, returning an int.
  /// </summary>
  public delegate int GetInputSample(IntPtr sample, int index, IntPtr context1, IntPtr context2);

  /// <summary>
  /// Same as GetInputSample but with no index argument, matching SetReceiveOutputSample.
  /// </summary>
  public delegate int ReceiveOutputSample(IntPtr sample, IntPtr context1, IntPtr context2);

  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMediaFilter_Type_get();
}
}
