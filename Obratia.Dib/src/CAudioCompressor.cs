/*
 * Wraps a native audio compressor for managed callers. The constructor hands the upcast pointer to
 * the transform-filter base and keeps the raw pointer for compressor-specific calls. After each
 * native call the wrapper rethrows any exception that native code left pending. Dispose frees the
 * native object only when this wrapper owns it. The deprecated Compress runs the
 * WriteSample/ReadSample pair in a single call and uses options to tell the caller whether more
 * output is queued.
 */
namespace Obratia.Dib {
  public class CAudioCompressor : CAudioTransformFilter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// One native object is seen two ways: the base receives the pointer converted by
    /// CAudioCompressor_SWIGUpcast, while swigCPtr keeps the original for calls such as IsType and
    /// Begin.
    /// </summary>
    public CAudioCompressor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAudioCompressor obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The inherited ownership flag is cleared before base.Dispose runs, so it is already false
    /// there. A repeated call finds a zero handle and goes straight to the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAudioCompressor(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Leaves the reference unchanged for this type; Upcast and
    /// CAudioCompressorInventory.CreateInstance still call it after construction.
    /// </summary>
    public static new void AutoUpcast(ref CAudioCompressor dibObject) {}

    /// <summary>
    /// A null source yields null without any native call. Otherwise Acquire is called on the
    /// source, and then a second, owning wrapper is built over its CObject interface pointer. The
    /// source wrapper stays usable and must still be disposed on its own.
    /// </summary>
    public static new CAudioCompressor Upcast(CObject dibObject) {
      if (dibObject == null) return null;
      dibObject.Acquire();
      CAudioCompressor upcastedDibObject = new CAudioCompressor(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref upcastedDibObject);
      return upcastedDibObject;
    }

    public new object DebugProperties  {
        get{ return Obratia.Dib.Module.DebugProperties.Create(this); }
    }


    [global::System.Obsolete("EndOfUncompressedData is deprecated.")]
    public static int EndOfUncompressedData = (int)1;


    [global::System.Obsolete("MoreOutputSamplesReady is deprecated.")]
    public static int MoreOutputSamplesReady = (int)-2147483647;

    [global::System.Obsolete("Compress is deprecated, please use ReadSample/WriteSample instead.")]
    public virtual Result Compress (CAudioSample inputSample, int sourceIndex, out CAudioSample outputSample, out int destIndex, ref int options) {
      destIndex = 0;
      {
        // get output sample
        outputSample = null; // first time around we don't know buffer size

        Result result;

        // are there already completed output samples?
        if ((options & CAudioCompressor.MoreOutputSamplesReady) == 0) {
          result = WriteSample (sourceIndex, inputSample);
          // On a failed write, options is returned unchanged and outputSample is still null.
          if (result.Failed())
            return result;
        }

        // get next output sample
        result = ReadSample (destIndex, out outputSample);
        if (result.Failed())
          return result;

        // are there more output samples?
        options = CAudioCompressor.MoreOutputSamplesReady;
        if (GetPendingOutputSampleCount() == 0)
          options = 0;

        return result;
      }
    }

    public
    override 
    bool IsType(uint type) {
      bool ret = ModulePINVOKE.CAudioCompressor_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public
    override 
    Result Begin() {
      // The returned native value is wrapped as owned by the new Result.
      Result ret = new Result(ModulePINVOKE.CAudioCompressor_Begin(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static readonly uint Type = ModulePINVOKE.CAudioCompressor_Type_get();
  }
}
