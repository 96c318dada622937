/*
 * Wraps a native video transform filter that analyzes one sample against a reference sample and
 * hands back a result sample on request. Each call goes through ModulePINVOKE and is followed by
 * the pending-exception check. Lifetime follows the owned-pointer pattern: this class keeps the
 * derived pointer and CVideoTransformFilter gets the upcast one. Analyze can change its options
 * through a ref argument, and GetAnalysisResult returns a separate owning CVideoSample, or null
 * when native code gives none.
 */
namespace Obratia.Dib {

public class CVideoAnalyzer : CVideoTransformFilter {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CVideoAnalyzer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoAnalyzer obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  protected override void Dispose(bool disposing)
  {
    // Ownership is cleared before delete_CVideoAnalyzer so repeated Dispose calls delete at most
    // once. The base Dispose always runs afterwards.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoAnalyzer(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVideoAnalyzer dibObject) {
  }

   
  public static CVideoAnalyzer Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Calls Acquire on dibObject, then builds an owning wrapper over its interface pointer without
    // checking the object's type.
    dibObject.Acquire();
    CVideoAnalyzer result = new CVideoAnalyzer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoAnalyzer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// options is passed by reference, so whatever the native analyzer stores there is visible to the
  /// caller after the call. A null sample reaches native code as a zero pointer.
  /// </summary>
  public virtual Result Analyze(CVideoSample analysisSample, CVideoSample referenceSample, ref int options) {
    Result ret = new Result(ModulePINVOKE.CVideoAnalyzer_Analyze(swigCPtr, CVideoSample.getCPtr(analysisSample), CVideoSample.getCPtr(referenceSample), ref options), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

 public virtual Result GetAnalysisResult(out CVideoSample analysisResult) {
    // Native code writes the result pointer into a zeroed 8-byte unmanaged slot. The finally block
    // reads it back, frees the slot, and wraps a non-zero pointer as an owning CVideoSample, even
    // while an exception is propagating.
    System.IntPtr _analysisResultPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef analysisResultArgRef = new System.Runtime.InteropServices.HandleRef(_analysisResultPtr, _analysisResultPtr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(_analysisResultPtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CVideoAnalyzer_GetAnalysisResult(swigCPtr, analysisResultArgRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      System.IntPtr _analysisResultVal = System.Runtime.InteropServices.Marshal.ReadIntPtr(_analysisResultPtr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(_analysisResultPtr);
      if (_analysisResultVal == System.IntPtr.Zero) {
        analysisResult = null;
      } else {
        analysisResult = new CVideoSample(_analysisResultVal, true);
        CVideoSample.AutoUpcast(ref analysisResult);
      }
    }
  }

  /// <summary>
  /// These three values are fetched from the native library at class initialization.
  /// </summary>
  static public readonly uint Type = ModulePINVOKE.CVideoAnalyzer_Type_get();
  static public readonly int LuminanceOnly = ModulePINVOKE.CVideoAnalyzer_LuminanceOnly_get();
  static public readonly int MoreOutputSamplesReady = ModulePINVOKE.CVideoAnalyzer_MoreOutputSamplesReady_get();
}

}
