/*
 * Wraps the native audio peak analyzer, adding a single static property name, SampleDuration, to
 * AudioAnalyzer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public class AudioPeakAnalyzer : AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the upcast pointer; this class keeps the original for its own delete.
    /// </summary>
    public AudioPeakAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioPeakAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(AudioPeakAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // The flag was cleared just above, so the base Dispose chain finds it false and does
            // not delete again.
            ModulePINVOKE.delete_CodeBookProperty_AudioPeakAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Ownership false means disposing the returned name does not free the native data behind it.
    /// </summary>
    public static PropertyName SampleDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioPeakAnalyzer_SampleDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The new native object is owned by this wrapper, so this class's Dispose is what deletes it.
    /// </summary>
    public AudioPeakAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_AudioPeakAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
