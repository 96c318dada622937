/*
 * Wraps a native video compressor filter and adds a deprecated Compress call that drives the base
 * class's WriteSample, ReadSample and GetPendingOutputSampleCount in one step. Lifetime follows
 * the owned-pointer pattern, with the base class getting the upcast pointer. IsType and Begin are
 * forwarded to native code, each followed by the pending-exception check.
 */
namespace Obratia.Dib {

public class CVideoCompressor : CVideoTransformFilter {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CVideoCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoCompressor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoCompressor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVideoCompressor dibObject) {
  }

   
  public static CVideoCompressor Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CVideoCompressor result = new CVideoCompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  [System.Obsolete("ForceKeyFrame is deprecated.")]
  static public int ForceKeyFrame = 2;
  [System.Obsolete("MoreOutputSamplesReady is deprecated.")]
  static public int MoreOutputSamplesReady = -2147483647;
  
  /// <summary>
  /// Writes inputSample unless options shares a bit with MoreOutputSamplesReady, then reads one
  /// sample at index 0. For example, options 0 writes and reads, then sets options to
  /// MoreOutputSamplesReady while output is still pending, so the next call skips the write and
  /// only drains. With zero pending, options becomes 0. Other flags such as ForceKeyFrame (2,
  /// sharing no bit) are dropped, and a failed write or read returns at once with options
  /// unchanged.
  /// </summary>
  [System.Obsolete("Compress is deprecated, please use ReadSample/WriteSample instead.")]
  public virtual Result Compress(CVideoSample inputSample, int sourceIndex,out CVideoSample outputSample, out int destIndex, ref int options) {
    
    // destIndex is always 0, and outputSample stays null if the write fails.
    destIndex = 0;
    outputSample = null;
    
    Result result;
    
    if ((options & MoreOutputSamplesReady) == 0) {
      result = this.WriteSample(sourceIndex, inputSample);

      if (result.Failed())
      {
        return result;
      }
    }

    result = this.ReadSample(destIndex, out outputSample);

    if (result.Failed()) {
      return result;
    }

    options = MoreOutputSamplesReady;

    if (GetPendingOutputSampleCount() == 0) {
      options = 0;
    }

    return result;
  }

 public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoCompressor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoCompressor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public readonly uint Type = ModulePINVOKE.CVideoCompressor_Type_get();
}

}
