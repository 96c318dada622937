/*
 * Wraps a native audio converter on top of the transform-filter base, keeping its own raw pointer
 * next to the upcast one the base holds. Native calls rethrow any exception that native code left
 * pending. Dispose deletes the native object only when this wrapper owns it, then passes on to the
 * base. The deprecated Convert packs one WriteSample/ReadSample round into a single call and
 * reports through options whether output is still queued.
 */
namespace Obratia.Dib {
  public class CAudioConverter : CAudioTransformFilter {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base gets the pointer converted by CAudioConverter_SWIGUpcast; swigCPtr keeps the
    /// unconverted one that IsType uses.
    /// </summary>
    public CAudioConverter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioConverter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAudioConverter obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The inherited ownership flag is cleared before base.Dispose, so it is false by the time the
    /// base runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAudioConverter(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static new void AutoUpcast(ref CAudioConverter dibObject) {}

    /// <summary>
    /// Null gives null without a native call. Otherwise the source is acquired, and an owning
    /// converter wrapper is made over its CObject interface pointer.
    /// </summary>
    public static new CAudioConverter Upcast(CObject dibObject) {
      if (dibObject == null) return null;
      dibObject.Acquire();
      CAudioConverter upcastedDibObject = new CAudioConverter(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref upcastedDibObject);
      return upcastedDibObject;
    }

    public new object DebugProperties  {
        get{ return Obratia.Dib.Module.DebugProperties.Create(this); }
    }


    [global::System.Obsolete("MoreOutputSamplesReady is deprecated.")]
    public static int MoreOutputSamplesReady = (int)-2147483647;

    [global::System.Obsolete("Convert is deprecated, please use ReadSample/WriteSample instead.")]
    public virtual Result Convert (CAudioSample inputSample, int sourceIndex, out CAudioSample outputSample, out int destIndex, ref int options) {
      destIndex = 0;
      {
        // get output sample
        outputSample = null; // first time around we don't know buffer size

        Result result;

        // are there already completed output samples?
        if ((options & CAudioConverter.MoreOutputSamplesReady) == 0) {
          result = WriteSample (sourceIndex, inputSample);
          // On either failure, options comes back as passed in; outputSample is null if the write
          // failed.
          if (result.Failed())
            return result;
        }

        // get next output sample
        result = ReadSample (destIndex, out outputSample);
        if (result.Failed())
          return result;

        // are there more output samples?
        options = CAudioConverter.MoreOutputSamplesReady;
        if (GetPendingOutputSampleCount() == 0)
          options = 0;

        return result;
      }
    }

    public
    override 
    bool IsType(uint type) {
      bool ret = ModulePINVOKE.CAudioConverter_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static readonly uint Type = ModulePINVOKE.CAudioConverter_Type_get();
  }
}
