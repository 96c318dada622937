/*
 * Wraps a native metadata analyzer that is also a MediaFilter. The base is built from the upcast
 * pointer, while this class keeps the original one. Disposal deletes through the analyzer's own
 * delete before it calls base.Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class CodeBookProperty : IDisposable {

  /// <summary>
  /// Sits between MediaFilter and the metadata analyzers (TeletextAnalyzer), as VideoAnalyzer does for the video ones.
  /// </summary>
  public class MetadataAnalyzer : MediaFilter {
    /// <summary>
    /// new hides the base's field, so getCPtr returns this un-upcast pointer rather than the
    /// base's.
    /// </summary>
    private new HandleRef swigCPtr;

    public MetadataAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CodeBookProperty_MetadataAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(MetadataAnalyzer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CodeBookProperty_MetadataAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // swigCMemOwn is already cleared by this point, so the base sees the native object as no
        // longer owned.
        base.Dispose(disposing);
      }
    }

  }

}

}
