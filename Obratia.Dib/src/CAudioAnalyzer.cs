/*
 * Wraps a native audio analyzer beneath the audio transform filter wrapper. The constructor hands
 * the base class an upcast pointer and keeps the derived pointer for the analyzer's own calls.
 * Analyze runs on a single sample or on a sample plus a reference sample, and GetAnalysisResult
 * returns a sample produced by native code. Type and MoreOutputSamplesReady are read from native
 * code once, when the class is initialized.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioAnalyzer : CAudioTransformFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two pointers to one native object are kept: the base stores the address converted to its type,
  /// and this class keeps the original, since under C++ inheritance the two addresses can differ.
  /// </summary>
  public CAudioAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CAudioAnalyzer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the derived pointer and clears the inherited swigCMemOwn before calling
  /// base.Dispose. The base then sees the flag as false, does not delete again, and only clears its
  /// own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAudioAnalyzer(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
  }

  public static void AutoUpcast(ref CAudioAnalyzer dibObject)
  {
    // empty upcast
  }

  public static new CAudioAnalyzer Upcast(CObject dibObject)
  {
      if (dibObject == null) {
        return null;
      }
      dibObject.Acquire();
      CAudioAnalyzer derivedObject = new CAudioAnalyzer(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref derivedObject);
      return derivedObject;
  }

  public new object DebugProperties {
    get {
	    return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Read once from native code during type initialization. It is a value that can be passed to
  /// IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAudioAnalyzer_Type_get();
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioAnalyzer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// options is passed by reference, so any value the native analysis writes into it is visible to
  /// the caller after return.
  /// </summary>
  public virtual Result Analyze(CAudioSample analysisSample, ref int options) {
    Result ret = new Result(ModulePINVOKE.CAudioAnalyzer_Analyze__SWIG_0(swigCPtr, CAudioSample.getCPtr(analysisSample), ref options), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Analyze(CAudioSample analysisSample, CAudioSample referenceSample, ref int options) {
    Result ret = new Result(ModulePINVOKE.CAudioAnalyzer_Analyze__SWIG_1(swigCPtr, CAudioSample.getCPtr(analysisSample), CAudioSample.getCPtr(referenceSample), ref options), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a zeroed 8-byte slot that the native call fills. The finally block frees the slot and
  /// sets the out value to null or to an owning CAudioSample, even when an exception is thrown.
  /// </summary>
  public virtual Result GetAnalysisResult(out CAudioSample analysisResult) {
    IntPtr analysisResult_ptr = Marshal.AllocHGlobal(8);
    HandleRef analysisResult_ptrRef = new HandleRef(analysisResult_ptr, analysisResult_ptr);
    Marshal.WriteIntPtr(analysisResult_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAudioAnalyzer_GetAnalysisResult(swigCPtr, analysisResult_ptrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr analysisResult_ptrTemp = Marshal.ReadIntPtr(analysisResult_ptr);
      Marshal.FreeHGlobal(analysisResult_ptr);
      if (analysisResult_ptrTemp == IntPtr.Zero) {
        analysisResult = null;
      } else {
        analysisResult = new CAudioSample(analysisResult_ptrTemp, true);
        CAudioSample.AutoUpcast(ref analysisResult);
      }
    }
  }

  public static readonly int MoreOutputSamplesReady = ModulePINVOKE.CAudioAnalyzer_MoreOutputSamplesReady_get();
}

}
