/*
 * Base wrapper for the native audio analyzer types, layered on AudioFilter; the derived analyzers
 * chain through its constructor and its Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public class AudioAnalyzer : AudioFilter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer upcast to its own type, while this class keeps the unconverted
    /// cPtr. Each level therefore holds the pointer it passes to its own native delete.
    /// </summary>
    public AudioAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(AudioAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public AudioAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_AudioAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
