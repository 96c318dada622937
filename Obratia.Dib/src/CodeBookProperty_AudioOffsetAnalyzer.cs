/*
 * Wraps the native audio offset analyzer, adding the static property names Offset and Strength to
 * what AudioAnalyzer provides.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {
  public class AudioOffsetAnalyzer : AudioAnalyzer {
    private HandleRef swigCPtr;

    /// <summary>
    /// The pointer is upcast for AudioAnalyzer's constructor and stored unconverted in this class's
    /// own handle.
    /// </summary>
    public AudioOffsetAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_AudioOffsetAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(AudioOffsetAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // swigCMemOwn is the inherited flag that AudioAnalyzer's Dispose also checks. Once it
            // is cleared here, that Dispose, reached through base.Dispose below, skips its own
            // delete. The native object is deleted once, through this most-derived delete.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_AudioOffsetAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName Offset {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioOffsetAnalyzer_Offset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Strength, like Offset, is fetched without ownership and is null when the native getter
    /// returns a zero pointer.
    /// </summary>
    public static PropertyName Strength {
      get {
        IntPtr cPtr = ModulePINVOKE.CodeBookProperty_AudioOffsetAnalyzer_Strength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public AudioOffsetAnalyzer() : this(ModulePINVOKE.new_CodeBookProperty_AudioOffsetAnalyzer(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

}

}
