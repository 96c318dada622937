/*
 * Wraps the native audio PSNR analyzer on top of AudioAnalyzer and adds one static property name,
 * Offset.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public partial class AudioPsnrAnalyzer : AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast pointer goes to the base; the original is kept for this class's own delete.
    /// </summary>
    public AudioPsnrAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioPsnrAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(AudioPsnrAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Ownership was cleared just above, so the base Dispose chain will not delete again.
            ModulePINVOKE.delete_CodeBookProperty_AudioPsnrAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// This comes from its own native getter, distinct from the one behind
    /// AudioOffsetAnalyzer.Offset. Like that one, it is non-owned and may be null.
    /// </summary>
    public static PropertyName Offset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPsnrAnalyzer_Offset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

}

}
