/*
 * Wraps a native SubtitleFormat object and publishes 32 native subtitle-format identifiers as
 * static uint fields. Static functions pass a format identifier to native code and return a name,
 * another identifier or a yes/no test. Instances only carry a handle, with the same ownership
 * rules and locked release as SignalType. All format work goes through the static members, so
 * callers rarely need an instance.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SubtitleFormat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the ownership flag before the handle. With cMemoryOwn false, the wrapper never deletes
  /// the native object.
  /// </summary>
  public SubtitleFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SubtitleFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubtitleFormat() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so that concurrent releases cannot both delete. The ownership flag is cleared before
  /// the native delete, and the handle is zeroed afterwards, so later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_SubtitleFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// These fields are filled in textual order when the type initializes. An exception thrown by any
  /// of these native calls surfaces as a TypeInitializationException and leaves SubtitleFormat
  /// unusable for the rest of the process.
  /// </summary>
  public static readonly uint Unknown = ModulePINVOKE.SubtitleFormat_Unknown_get();
  public static readonly uint AncillaryData = ModulePINVOKE.SubtitleFormat_AncillaryData_get();
  public static readonly uint ARIB = ModulePINVOKE.SubtitleFormat_ARIB_get();
  public static readonly uint AvidDS = ModulePINVOKE.SubtitleFormat_AvidDS_get();
  public static readonly uint Binary = ModulePINVOKE.SubtitleFormat_Binary_get();
  public static readonly uint BMAP = ModulePINVOKE.SubtitleFormat_BMAP_get();
  public static readonly uint C608 = ModulePINVOKE.SubtitleFormat_C608_get();
  public static readonly uint C618 = ModulePINVOKE.SubtitleFormat_C618_get();
  public static readonly uint C628 = ModulePINVOKE.SubtitleFormat_C628_get();
  public static readonly uint C708 = ModulePINVOKE.SubtitleFormat_C708_get();
  public static readonly uint C890 = ModulePINVOKE.SubtitleFormat_C890_get();
  public static readonly uint DASH_METADATA = ModulePINVOKE.SubtitleFormat_DASH_METADATA_get();
  public static readonly uint DFXP = ModulePINVOKE.SubtitleFormat_DFXP_get();
  public static readonly uint DVB = ModulePINVOKE.SubtitleFormat_DVB_get();
  public static readonly uint DVBT = ModulePINVOKE.SubtitleFormat_DVBT_get();
  public static readonly uint InterOpDCP = ModulePINVOKE.SubtitleFormat_InterOpDCP_get();
  public static readonly uint LambdaCAP = ModulePINVOKE.SubtitleFormat_LambdaCAP_get();
  public static readonly uint MCC = ModulePINVOKE.SubtitleFormat_MCC_get();
  public static readonly uint PAC = ModulePINVOKE.SubtitleFormat_PAC_get();
  public static readonly uint PlainText = ModulePINVOKE.SubtitleFormat_PlainText_get();
  public static readonly uint PNG = ModulePINVOKE.SubtitleFormat_PNG_get();
  public static readonly uint SCC = ModulePINVOKE.SubtitleFormat_SCC_get();
  public static readonly uint SCTE27 = ModulePINVOKE.SubtitleFormat_SCTE27_get();
  public static readonly uint SmpteDCP = ModulePINVOKE.SubtitleFormat_SmpteDCP_get();
  public static readonly uint SpruceSTL = ModulePINVOKE.SubtitleFormat_SpruceSTL_get();
  public static readonly uint SRT = ModulePINVOKE.SubtitleFormat_SRT_get();
  public static readonly uint STL = ModulePINVOKE.SubtitleFormat_STL_get();
  public static readonly uint TTML = ModulePINVOKE.SubtitleFormat_TTML_get();
  public static readonly uint TTXT = ModulePINVOKE.SubtitleFormat_TTXT_get();
  public static readonly uint TX3G = ModulePINVOKE.SubtitleFormat_TX3G_get();
  public static readonly uint VTT = ModulePINVOKE.SubtitleFormat_VTT_get();
  public static readonly uint XML = ModulePINVOKE.SubtitleFormat_XML_get();

  /// <summary>
  /// The name comes from native code for whatever uint is given; the fields above are the
  /// identifiers it is meant to be called with.
  /// </summary>
  public static string GetName(uint format) {
    string ret = ModulePINVOKE.SubtitleFormat_GetName(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This function and the three mapping functions below each take one identifier and return
  /// another uint chosen natively. The result can be compared against the static fields, and the
  /// pending-exception check follows the call.
  /// </summary>
  public static uint GetEquivalentFormat(uint format) {
    uint ret = ModulePINVOKE.SubtitleFormat_GetEquivalentFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint GetCategoricalFormat(uint format) {
    uint ret = ModulePINVOKE.SubtitleFormat_GetCategoricalFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint GetCanonicalFormat(uint format) {
    uint ret = ModulePINVOKE.SubtitleFormat_GetCanonicalFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint GetParentFormat(uint format) {
    uint ret = ModulePINVOKE.SubtitleFormat_GetParentFormat(format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the identifier under test first and the reference format second. Both are uint, so
  /// swapped arguments compile without any error.
  /// </summary>
  public static bool IsFormat(uint testFormat, uint format) {
    bool ret = ModulePINVOKE.SubtitleFormat_IsFormat(testFormat, format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native instance owned by this wrapper. A pending native error is thrown after the
  /// handle has already been stored.
  /// </summary>
  public SubtitleFormat() : this(ModulePINVOKE.new_SubtitleFormat(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
