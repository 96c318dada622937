/*
 * Wraps a native audio decompressor layered on the audio transform filter wrapper. The base class
 * receives the upcast pointer while this class keeps its own, and disposal deletes the native
 * object through its own delete call before handing off to the base. A deprecated Decompress
 * method drives the write and read sample cycle, and it reports through a flag in options whether
 * more output is waiting.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioDecompressor : CAudioTransformFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to the base type; swigCPtr keeps the decompressor pointer
  /// for the calls declared here.
  /// </summary>
  public CAudioDecompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioDecompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioDecompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before base.Dispose runs, so the base class sees the flag already
          // false.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioDecompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAudioDecompressor dibObject) {
  }

  public static CAudioDecompressor Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Takes a reference on the source first, because the new wrapper is created as owner and
    // passes the pointer to the native delete when disposed.
    dibObject.Acquire();
    CAudioDecompressor ret = new CAudioDecompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAudioDecompressor_Type_get();
  [Obsolete("MoreOutputSamplesReady is deprecated.", false)]
  public static int MoreOutputSamplesReady = -2147483647;
  [Obsolete("Decompress is deprecated, please use ReadSample/WriteSample instead.", false)]

  public virtual Result Decompress(CAudioSample inputSample, out CAudioSample outputSample, ref int options) {
    outputSample = null;

    Result res;
    // Input is written only when options shares no set bit with MoreOutputSamplesReady. A caller
    // passing back the flag from a previous call just drains another output sample.
    if ((options & CAudioDecompressor.MoreOutputSamplesReady) == 0) {

       res = WriteSample(inputSample);

       if (res.Failed()) {
        return res;
       }
    }

     res = ReadSample(out outputSample);

    // On a failed write or read, options is returned unchanged.
    if (res.Failed()) {
      return res;
    }

    // Example: with options 0, one input sample is written and one output sample is read. Options
    // comes back as MoreOutputSamplesReady while samples are still pending, and as 0 otherwise.
    options = CAudioDecompressor.MoreOutputSamplesReady;

    if (GetPendingOutputSampleCount() == 0) {
        options = 0;
    }

    return res;
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioDecompressor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAudioDecompressor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
