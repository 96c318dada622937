/*
 * Publishes a fixed set of native analysis-type identifiers as static uint fields and maps any
 * identifier back to a name through GetName. Each field is read from its own ModulePINVOKE getter
 * during type initialization, before first use, and is never refreshed afterwards. Instances carry
 * a native pointer under the usual ownership rule: only owned pointers are passed to the native
 * delete on dispose, and borrowed ones are just detached.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class AnalysisType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public AnalysisType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(AnalysisType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AnalysisType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete call means a repeated Dispose, or one that follows a
        // throw from the delete, does not delete the same pointer twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_AnalysisType(swigCPtr);
        }
        // A zero handle marks the wrapper as released, so later Dispose calls skip all work.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static readonly uint AudioLoudness = ModulePINVOKE.AnalysisType_AudioLoudness_get();
  public static readonly uint BorderDetection = ModulePINVOKE.AnalysisType_BorderDetection_get();
  public static readonly uint ClosedCaption = ModulePINVOKE.AnalysisType_ClosedCaption_get();
  public static readonly uint ColorLevels = ModulePINVOKE.AnalysisType_ColorLevels_get();
  public static readonly uint DolbyE = ModulePINVOKE.AnalysisType_DolbyE_get();
  public static readonly uint Error = ModulePINVOKE.AnalysisType_Error_get();
  public static readonly uint FaceDetection = ModulePINVOKE.AnalysisType_FaceDetection_get();
  public static readonly uint H264 = ModulePINVOKE.AnalysisType_H264_get();
  public static readonly uint Histogram = ModulePINVOKE.AnalysisType_Histogram_get();
  public static readonly uint LightLevel = ModulePINVOKE.AnalysisType_LightLevel_get();
  public static readonly uint LevelGamut = ModulePINVOKE.AnalysisType_LevelGamut_get();
  public static readonly uint LipSync = ModulePINVOKE.AnalysisType_LipSync_get();
  public static readonly uint MacroblockDetection = ModulePINVOKE.AnalysisType_MacroblockDetection_get();
  public static readonly uint Nielsen = ModulePINVOKE.AnalysisType_Nielsen_get();
  public static readonly uint Peak = ModulePINVOKE.AnalysisType_Peak_get();
  public static readonly uint Psnr = ModulePINVOKE.AnalysisType_Psnr_get();
  public static readonly uint SilenceDetection = ModulePINVOKE.AnalysisType_SilenceDetection_get();
  public static readonly uint SceneChange = ModulePINVOKE.AnalysisType_SceneChange_get();
  public static readonly uint Service = ModulePINVOKE.AnalysisType_Service_get();
  public static readonly uint Telecine = ModulePINVOKE.AnalysisType_Telecine_get();
  public static readonly uint Vmaf = ModulePINVOKE.AnalysisType_Vmaf_get();
  public static readonly uint VoiceActivity = ModulePINVOKE.AnalysisType_VoiceActivity_get();
  /// <summary>
  /// The argument is not checked against the fields above; whatever the native call returns is
  /// passed back unless it left an exception pending.
  /// </summary>
  public static string GetName(uint type) {
    string ret = ModulePINVOKE.AnalysisType_GetName(type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AnalysisType() : this(ModulePINVOKE.new_AnalysisType(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
