/*
 * Wraps a native metadata-stage object in a managed handle, either allocated natively by the
 * parameterless constructor, which then owns it, or adopted from an existing pointer with a
 * caller-chosen ownership flag. Disposal, whether explicit or from the finalizer, deletes the
 * native object only when this wrapper owns it, then zeroes the handle so any later disposal does
 * nothing. The static unsigned fields are read from the native library when the class is first
 * initialized.
 */
namespace Obratia.Dib;

using System;
using System.Runtime.InteropServices;

public class MetadataStage : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable during interop calls, so the finalizer cannot free the
  /// native object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; a wrapper around a borrowed pointer
  /// never frees it.
  /// </summary>
  protected bool swigCMemOwn;
  public MetadataStage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// A null wrapper yields a zero pointer, so native calls receive a null pointer instead of a
  /// managed exception being raised.
  /// </summary>
  public static HandleRef getCPtr(MetadataStage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~MetadataStage() {
    Dispose(false);
  }
  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer would have nothing left to do.
    System.GC.SuppressFinalize(this);
  }
  protected virtual void Dispose(bool disposing) {
    // Serializes an explicit Dispose with the finalizer thread, so the native delete cannot run
    // twice at once.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a later pass skips it even if the handle
          // were not yet zeroed.
          swigCMemOwn = false;
          ModulePINVOKE.delete_MetadataStage(swigCPtr);
        }
        // Zeroed for owning and borrowing wrappers alike, so every later Dispose finds a zero
        // handle and returns.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  public MetadataStage() : this(ModulePINVOKE.new_MetadataStage(), true) {
    // A native failure during allocation is stored as pending and rethrown here as a managed
    // exception.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each value comes from its native getter once, at type initialization.
  /// </summary>
  public static readonly uint CaptionHintInserter = ModulePINVOKE.MetadataStage_CaptionHintInserter_get();
  public static readonly uint AfdInserter = ModulePINVOKE.MetadataStage_AfdInserter_get();
  public static readonly uint XdsInserter = ModulePINVOKE.MetadataStage_XdsInserter_get();
  public static readonly uint TimeCodeInserter = ModulePINVOKE.MetadataStage_TimeCodeInserter_get();
  public static readonly uint VitcTimeCodeInserter = ModulePINVOKE.MetadataStage_VitcTimeCodeInserter_get();
  public static readonly uint Vitc1TimeCodeInserter = ModulePINVOKE.MetadataStage_Vitc1TimeCodeInserter_get();
  public static readonly uint Vitc2TimeCodeInserter = ModulePINVOKE.MetadataStage_Vitc2TimeCodeInserter_get();
  public static readonly uint LtcTimeCodeInserter = ModulePINVOKE.MetadataStage_LtcTimeCodeInserter_get();
  public static readonly uint LocalTimeCodeInserter = ModulePINVOKE.MetadataStage_LocalTimeCodeInserter_get();
  public static readonly uint Rs422TimeCodeInserter = ModulePINVOKE.MetadataStage_Rs422TimeCodeInserter_get();
  public static readonly uint C708TemporalInterpolator = ModulePINVOKE.MetadataStage_C708TemporalInterpolator_get();
  public static readonly uint TimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_TimeCodeTemporalInterpolator_get();
  public static readonly uint VitcTimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_VitcTimeCodeTemporalInterpolator_get();
  public static readonly uint Vitc1TimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_Vitc1TimeCodeTemporalInterpolator_get();
  public static readonly uint Vitc2TimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_Vitc2TimeCodeTemporalInterpolator_get();
  public static readonly uint Rs422TimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_Rs422TimeCodeTemporalInterpolator_get();
  public static readonly uint LocalTimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_LocalTimeCodeTemporalInterpolator_get();
  public static readonly uint LtcTimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_LtcTimeCodeTemporalInterpolator_get();
  public static readonly uint LegacyTimeCodeTemporalInterpolator = ModulePINVOKE.MetadataStage_LegacyTimeCodeTemporalInterpolator_get();
  public static readonly uint NearestNeighborTemporalInterpolator = ModulePINVOKE.MetadataStage_NearestNeighborTemporalInterpolator_get();
  public static readonly uint NullTemporalInterpolator = ModulePINVOKE.MetadataStage_NullTemporalInterpolator_get();
  public static readonly uint InfrequentTemporalInterpolator = ModulePINVOKE.MetadataStage_InfrequentTemporalInterpolator_get();
  public static readonly uint DateTimeTemporalInterpolator = ModulePINVOKE.MetadataStage_DateTimeTemporalInterpolator_get();
}
