/*
 * Wraps a native metadata analyzer held by pointer, exposing its type check, analysis result,
 * cache reset and output formats. The constructor passes the upcast pointer to the base filter
 * wrapper and keeps the raw pointer here, so each level releases its own handle on Dispose. After
 * every native call, any exception the native side left pending is rethrown in .NET.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMetadataAnalyzer : CMetadataTransformFilter {
  private HandleRef swigCPtr;
  public CMetadataAnalyzer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMetadataAnalyzer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMetadataAnalyzer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the native delete and zeroing the handle make a second Dispose
  /// skip both steps here. base.Dispose still runs every time so the base wrapper can release the
  /// pointer it holds.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMetadataAnalyzer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMetadataAnalyzer dibObject) {
    // Workaround for autoupcast for objects retrieved by reference
  }

  /// <summary>
  /// Returns null for null input. Acquire is called before the wrapper is built with ownership
  /// true, so the new wrapper holds a reference of its own on the interface pointer rather than the
  /// caller's.
  /// </summary>
  public static CMetadataAnalyzer Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMetadataAnalyzer temp = new CMetadataAnalyzer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref temp);
    return temp;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMetadataAnalyzer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetAnalysisResult(out CMediaSample analysisResult) {
    // An 8-byte slot receives the native result pointer. It is zeroed first, so if native code
    // writes nothing the out value comes back null.
    IntPtr analysisResultPtr = Marshal.AllocHGlobal(8);
    HandleRef analysisResultPtrRef = new HandleRef(analysisResultPtr, analysisResultPtr);
    Marshal.WriteIntPtr(analysisResultPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMetadataAnalyzer_GetAnalysisResult(swigCPtr, analysisResultPtrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr analysisResultImplPtr = Marshal.ReadIntPtr(analysisResultPtr);
      Marshal.FreeHGlobal(analysisResultPtr);
      if (analysisResultImplPtr == IntPtr.Zero) {
        analysisResult = null;
      } else {
        // A non-null result is wrapped with ownership true, so the caller's wrapper is responsible
        // for the native sample.
        analysisResult = new CMediaSample(analysisResultImplPtr, true);
        CMediaSample.AutoUpcast(ref analysisResult);
      }
    }
  }

  public virtual Result ResetCache() {
    Result ret = new Result(ModulePINVOKE.CMetadataAnalyzer_ResetCache(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CFourList GetOutputFormats() {
    IntPtr cPtr = ModulePINVOKE.CMetadataAnalyzer_GetOutputFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMetadataAnalyzer_Type_get();
}

}
