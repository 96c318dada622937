/*
 * Wraps a native sample-size box derived from CMpeg4FullBox. Every call is forwarded through
 * ModulePINVOKE, and a pending native exception is thrown after each call. A box is built with no
 * arguments or from a position and size. Samples are changed with AddSamples and RemoveSamples, or
 * loaded from a binary reader via Read. The box is queried by count, entry and per-sample size,
 * and serialized with Write. GetSize overrides the base box size. Dispose deletes the native
 * object only when the wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

public class CMpeg4SampleSize : CMpeg4FullBox {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class is given the pointer converted by CMpeg4SampleSize_SWIGUpcast, while this
  /// field-level handle keeps the original pointer used by every native call in this class.
  /// </summary>
  public CMpeg4SampleSize(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SampleSize_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CMpeg4SampleSize obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected  override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before deleting, so repeated Dispose calls never delete twice. The
        // handle is then zeroed, and base.Dispose still runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4SampleSize(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CMpeg4SampleSize dibObject) {
  }

  public static new CMpeg4SampleSize Upcast(CObject dibObject) {
    // Null input returns null without calling Acquire. Otherwise the new wrapper owns the
    // interface pointer, so disposing it deletes the native object.
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4SampleSize rvObject = new CMpeg4SampleSize(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rvObject);
    return rvObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg4SampleSize() : this(ModulePINVOKE.new_CMpeg4SampleSize__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4SampleSize(long position, uint size) : this(ModulePINVOKE.new_CMpeg4SampleSize__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetSampleCount() {
    long ret = ModulePINVOKE.CMpeg4SampleSize_GetSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFixedSampleSize() {
    uint ret = ModulePINVOKE.CMpeg4SampleSize_GetFixedSampleSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes no sample index and returns a long, unlike GetSampleSize(long), which
  /// returns a uint for one sample.
  /// </summary>
  public long GetSampleSize() {
    long ret = ModulePINVOKE.CMpeg4SampleSize_GetSampleSize__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSampleSize(long sample) {
    uint ret = ModulePINVOKE.CMpeg4SampleSize_GetSampleSize__SWIG_1(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSamples(uint count, uint size) {
    // The returned Result wraps a native pointer and is created with ownership set, so disposing
    // it frees that native result.
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleSize_AddSamples(swigCPtr, count, size), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveSamples(long sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleSize_RemoveSamples(swigCPtr, sample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEntry(uint index) {
    uint ret = ModulePINVOKE.CMpeg4SampleSize_GetEntry(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4SampleSize_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // The reader is passed to native code as its raw pointer via getCPtr; a null reader becomes a
    // zero pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleSize_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4SampleSize_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is first initialized, and it cannot be
  /// reassigned afterwards.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4SampleSize_Type_get();
}

}
