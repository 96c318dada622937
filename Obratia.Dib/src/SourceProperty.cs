/*
 * Exposes a set of static keys, each a PropertyName that wraps a pointer fetched from
 * ModulePINVOKE, and lets instances own or borrow a native SourceProperty object. Each key getter
 * makes one native call and returns null for a zero pointer; otherwise it wraps the pointer with
 * ownership off. Before returning, it throws any exception that SWIGPendingException reports as
 * pending. An instance keeps a HandleRef and an ownership flag, and Dispose, whether called
 * directly or by the finalizer, deletes the native object only when it is owned, then zeroes the
 * handle so later calls do nothing. The nested enums give named integer values; no code in this
 * class reads or converts them.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper whose lifetime state is just the handle and the ownership flag below. The static key
/// getters do not touch either field, so they work without any instance.
/// </summary>
public class SourceProperty : global::System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the length
  /// of a platform call that receives it, so the finalizer cannot run and delete the object
  /// mid-call. Dispose resets it to a zero handle, which is the "already released" marker.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True means Dispose must delete the native object; false means Dispose only forgets the
  /// pointer. It is protected, so derived classes can read or change who deletes.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes any pointer as given, with no check for zero. When cMemoryOwn is true this wrapper
  /// becomes the sole deleter, so two owning wrappers over one pointer would each call
  /// delete_SourceProperty. Pass false when the pointer belongs to someone else, as the key getters
  /// below do for PropertyName.
  /// </summary>
  public SourceProperty(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null-tolerant accessor for the handle. A null object yields a zero HandleRef with no wrapper
  /// attached. A disposed object returns its stored handle, which Dispose has also zeroed, so
  /// callers see the same zero pointer in both cases.
  /// </summary>
  public static HandleRef getCPtr(SourceProperty obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer safety net for wrappers that were never disposed. It goes through the virtual
  /// Dispose, so an override in a derived class also runs on the finalizer thread.
  /// </summary>
  ~SourceProperty() {
    Dispose();
  }

  /// <summary>
  /// Idempotent release. The first call frees an owned native object and clears the handle; any
  /// later call finds a zero handle and skips to SuppressFinalize. Example: disposing an owning
  /// wrapper twice calls delete_SourceProperty once.
  /// </summary>
  public virtual void Dispose() {
    // Serialises Dispose calls on the same instance, including one arriving from the finalizer, so
    // the check-then-delete below cannot interleave.
    lock(this) {
      // A zero handle means this wrapper never had a pointer or has already released it, and in
      // both cases there is nothing to delete.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Non-owning wrappers skip the delete but still fall through to the handle reset, so they
        // too read as released afterwards.
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so no path that reaches this code again
          // can issue a second delete for the same pointer.
          swigCMemOwn = false;
          // Runs while the lock is held, so any other Dispose on this instance waits until the
          // native object is gone.
          ModulePINVOKE.delete_SourceProperty(swigCPtr);
        }
        // Replaces the handle even when this wrapper did not own the object. After this, getCPtr
        // on the instance yields a zero pointer and not a dangling one.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs on every Dispose, including repeat calls and the call from the finalizer, so the
      // finalizer does not run again for an explicitly disposed wrapper.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Template for every key getter in this class. Each read makes a fresh native call and builds a
  /// new PropertyName, with no caching.
  /// </summary>
  public static PropertyName Resolution { get {
    // The native getter takes no arguments, so the key comes from the native side and not from any
    // SourceProperty instance.
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_Resolution_get();
    // Zero maps to null, so callers must handle a null key. A non-zero pointer is wrapped with
    // ownership off, the same flag that in this class's constructor stops Dispose from deleting,
    // because the key's memory is not handed to the wrapper.
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    // The pending-exception check comes after the wrap. If it throws, the wrapper just built is
    // dropped, and since it was made with ownership off, nothing here deletes the native key.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    // Reached only when no exception was pending. The result is either null or a non-owning
    // wrapper.
    return ret;
  }  }

  /// <summary>
  /// Static like every key here, so reading it needs no SourceProperty instance and creates none.
  /// </summary>
  public static PropertyName AllowSourceOverruns { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AllowSourceOverruns_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AllowReaderOverruns { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AllowReaderOverruns_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Two reads of the same key return two distinct wrapper objects, so code comparing keys should
  /// not rely on reference identity.
  /// </summary>
  public static PropertyName BoardIndex { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_BoardIndex_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName VideoSourceType { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoSourceType_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName VideoSourceIndex { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoSourceIndex_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AudioSourceType { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AudioSourceType_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AudioSourceIndex { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AudioSourceIndex_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SdiLineOffset { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SdiLineOffset_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// The getters are independent of one another and their order in the class has no effect. A new
  /// key needs a matching SourceProperty_&lt;Name&gt;_get entry on ModulePINVOKE for this pattern
  /// to compile.
  /// </summary>
  public static PropertyName SourceFileName { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SourceFileName_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName FakeTimeCode { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_FakeTimeCode_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ForceEightBitVideo { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ForceEightBitVideo_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName TsOverRtp { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_TsOverRtp_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SimulateRs422Device { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SimulateRs422Device_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ChunkAudio { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ChunkAudio_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName UseInverseTelecine { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_UseInverseTelecine_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SourceRepeatFlag { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SourceRepeatFlag_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SourceFadeToBlackSamplesFlag { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SourceFadeToBlackSamplesFlag_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SourceExcludeBlackSamplesFlag { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SourceExcludeBlackSamplesFlag_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName BlackSampleFlag { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_BlackSampleFlag_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SourceEnableAlpha { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SourceEnableAlpha_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName PortNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_PortNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ProgramNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ProgramNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ValidPids { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ValidPids_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName UsesTransportStreamTcpProtocol { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_UsesTransportStreamTcpProtocol_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName MulticastGroupIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_MulticastGroupIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName MulticastSourceIpAddresses { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_MulticastSourceIpAddresses_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LocalIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LocalIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SrtSocket { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SrtSocket_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RtmpSocketInfo { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RtmpSocketInfo_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RtmpProperties { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RtmpProperties_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RtmpStreamPosition { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RtmpStreamPosition_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RtmpVideoFrameRateNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RtmpVideoFrameRateNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RtmpVideoResolutionNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RtmpVideoResolutionNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RtmpAudioNumberOfChannelsNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RtmpAudioNumberOfChannelsNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName StreamDump { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_StreamDump_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Original and SetOriginal below are two separate keys, each read through its own native getter.
  /// </summary>
  public static PropertyName Original { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_Original_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Despite its name this is a read-only getter like the others: it returns a key and sets
  /// nothing.
  /// </summary>
  public static PropertyName SetOriginal { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SetOriginal_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName WaitForConnection { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_WaitForConnection_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName CompensateForComputerClockDrift { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_CompensateForComputerClockDrift_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName VideoPlaybackChannelIndex { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoPlaybackChannelIndex_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AddInCardInputNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AddInCardInputNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName PassVideoDataByReference { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_PassVideoDataByReference_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName PassAudioDataByReference { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_PassAudioDataByReference_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName PassRawAncillaryData { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_PassRawAncillaryData_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ExtendedScheduleSense { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ExtendedScheduleSense_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName VideoTestPatternNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoTestPatternNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SlateVideoResolutionNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SlateVideoResolutionNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SlateVideoFrameRateNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SlateVideoFrameRateNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AudioTestSignalNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AudioTestSignalNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RandomMetadata { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RandomMetadata_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RandomLossOfSignal { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RandomLossOfSignal_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RandomResolutionChange { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RandomResolutionChange_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName RandomFramerateChange { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_RandomFramerateChange_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSbitmap { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSbitmap_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSwidth { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSwidth_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSheight { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSheight_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSFrameRateNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSFrameRateNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSResolutionNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSResolutionNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSFieldOrderNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSFieldOrderNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Returns a key object and not a number. No code in this class ties it to the InitialVideoFormat
  /// enum declared further down.
  /// </summary>
  public static PropertyName InitialVideoFormatNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_InitialVideoFormatNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSVideoTestPatternNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSVideoTestPatternNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSAudioTestSignalNumber { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSAudioTestSignalNumber_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName LOSFreezeOnPreviousFrame { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_LOSFreezeOnPreviousFrame_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName FifoSec { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_FifoSec_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName MapSize { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_MapSize_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ExistingFifo { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ExistingFifo_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReadDelay { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReadDelay_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName OffsetMetadata { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_OffsetMetadata_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName Attached { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_Attached_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName TimeCodeSource { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_TimeCodeSource_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName OverWriteTimecode { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_OverWriteTimecode_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName VideoFormat { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoFormat_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AudioFormat { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AudioFormat_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IsUhdMode { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IsUhdMode_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName QuadSplitScheme { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_QuadSplitScheme_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IsProgressive { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IsProgressive_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IsPsfInput { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IsPsfInput_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName UseTenBitVideo { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_UseTenBitVideo_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName Vdcp { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_Vdcp_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReaderAttached { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReaderAttached_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Like every key here, this only returns the key object. Reading the value behind it requires an
  /// API that accepts a PropertyName, and this class never calls one.
  /// </summary>
  public static PropertyName VideoFramesWritten { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoFramesWritten_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AudioSamplesWritten { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AudioSamplesWritten_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName VideoFramesRead { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoFramesRead_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AudioSamplesRead { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AudioSamplesRead_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName FirmwareVersion { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_FirmwareVersion_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName WriterMemoryContext { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_WriterMemoryContext_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// The lower-case first letter is the exposed member name as it stands, so callers must spell it
  /// exactly this way.
  /// </summary>
  public static PropertyName isLoopThruMode { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_isLoopThruMode_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ForceInputReferenceToInputMode { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ForceInputReferenceToInputMode_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName AjaFramesDropped { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_AjaFramesDropped_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IsLevelA { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IsLevelA_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IsLevelB { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IsLevelB_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IsSquareDivision { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IsSquareDivision_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IsTwoSampleInterleaved { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IsTwoSampleInterleaved_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName Is16x9AspectRatio { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_Is16x9AspectRatio_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName Is4x3AspectRatio { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_Is4x3AspectRatio_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamStandard { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamStandard_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoClockRate { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoClockRate_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoSampling { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoSampling_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoWidth { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoWidth_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoHeight { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoHeight_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoFrameRateNumerator { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoFrameRateNumerator_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoFrameRateDenominator { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoFrameRateDenominator_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoBitdepth { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoBitdepth_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamVideoFieldOrder { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamVideoFieldOrder_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamAudioSampleFormat { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamAudioSampleFormat_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamAudioSampleRate { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamAudioSampleRate_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamAudioChannelCount { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamAudioChannelCount_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamAudioChannelOrder { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamAudioChannelOrder_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName IpStreamAudioPacketTime { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_IpStreamAudioPacketTime_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveVideoDestIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveVideoDestIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveVideoDestPort { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveVideoDestPort_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveVideoSrcIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveVideoSrcIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveVideoSrcPort { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveVideoSrcPort_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAudioDestIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAudioDestIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAudioDestPort { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAudioDestPort_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAudioSrcIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAudioSrcIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAudioSrcPort { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAudioSrcPort_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAncDestIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAncDestIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAncDestPort { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAncDestPort_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAncSrcIpAddress { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAncSrcIpAddress_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName ReceiveAncSrcPort { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ReceiveAncSrcPort_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// No code in this class links this key to the SdiSignalTypes enum; the getter only returns the
  /// native key object.
  /// </summary>
  public static PropertyName SdiSignalType { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SdiSignalType_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Independent of the SdiSignalType key above, and nothing here maps it to the ThreeGSdiLevels
  /// enum.
  /// </summary>
  public static PropertyName ThreeGSdiLevel { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_ThreeGSdiLevel_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName VideoRange { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VideoRange_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Separate from VpidQuadLinkImageDivision below; each has its own native getter and wrapper.
  /// </summary>
  public static PropertyName QuadLinkImageDivision { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_QuadLinkImageDivision_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// A distinct key from QuadLinkImageDivision above, even though both names share the same stem.
  /// </summary>
  public static PropertyName VpidQuadLinkImageDivision { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VpidQuadLinkImageDivision_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// A distinct key from ThreeGSdiLevel above, read through a different native getter.
  /// </summary>
  public static PropertyName VpidThreeGSdiLevel { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_VpidThreeGSdiLevel_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  public static PropertyName SerialPortLocationId { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SerialPortLocationId_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Last key in the class. Nothing here relates it to the SourceDecompressors enum, even though
  /// the names match.
  /// </summary>
  public static PropertyName SourceDecompressor { get {
    global::System.IntPtr cPtr = ModulePINVOKE.SourceProperty_SourceDecompressor_get();
    PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }  }

  /// <summary>
  /// Creates a new native SourceProperty and takes ownership of it, so Dispose or the finalizer
  /// will delete it. If the pending check throws, the instance already holds and owns the pointer,
  /// so releasing it is left to the finalizer.
  /// </summary>
  public SourceProperty() : this(ModulePINVOKE.new_SourceProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values are positional from zero, so each member is one more than the member before it.
  /// Inserting or reordering members changes the integer value of every member that follows.
  /// </summary>
  public enum InitialVideoFormat {
    /// <summary>
    /// The only explicit value. The others count up from here, so Init525I5994 is 1 and
    /// Init1080I50, ten places down, is 10.
    /// </summary>
    InitUnknown = 0,
    Init525I5994,
    Init625I50,
    Init525Psf2997,
    Init625Psf25,
    Init720P2398,
    Init720P2500,
    Init720P50,
    Init720P5994,
    Init720P60,
    Init1080I50,
    Init1080I5994,
    Init1080I60,
    Init1080P2398,
    Init1080P24,
    Init1080P25,
    Init1080P2997,
    Init1080P30,
    Init1080P50,
    Init1080P5994,
    Init1080P60,
    Init1080Psf2398,
    Init1080Psf24,
    Init1080Psf25,
    Init1080Psf2997,
    Init1080Psf30,
    /// <summary>
    /// The Uhd group starts at 26, counting on from InitUnknown at 0.
    /// </summary>
    InitUhdP2398,
    InitUhdP24,
    InitUhdP25,
    InitUhdP2997,
    InitUhdP30,
    InitUhdP50,
    InitUhdP5994,
    InitUhdP60,
    InitUhdPsf2398,
    InitUhdPsf24,
    InitUhdPsf25,
    InitUhdPsf2997,
    InitUhdPsf30,
    /// <summary>
    /// The 4K group starts at 39, which is 13 members after InitUhdP2398 at 26.
    /// </summary>
    Init4KP2398,
    Init4KP24,
    Init4KP25,
    Init4KP2997,
    Init4KP30,
    Init4KP4795,
    Init4KP48,
    Init4KP50,
    Init4KP5994,
    Init4KP60,
    Init4KPsf2398,
    Init4KPsf24,
    Init4KPsf25,
    Init4KPsf2997,
    /// <summary>
    /// The last member, with value 53, so the valid range is 0 to 53 inclusive.
    /// </summary>
    Init4KPsf30
  }

  /// <summary>
  /// Implicit values: Automatic is 0, Square 1, Tsi 2 and None 3. Moving None would change its
  /// number.
  /// </summary>
  public enum QuadLinkImageDivisions {
    Automatic,
    Square,
    Tsi,
    None
  }

  /// <summary>
  /// SdHd is 0 and Uhd4K is 1, assigned by position.
  /// </summary>
  public enum SdiSignalTypes {
    SdHd,
    Uhd4K
  }

  public enum SourceDecompressors {
      /// <summary>
      /// Unlike the other enums, both values here are explicit, so reordering these members leaves
      /// their numbers unchanged.
      /// </summary>
      Default = 0,
      GPU = 1
  }

  /// <summary>
  /// Automatic is 0, LevelA 1, LevelB 2 and None 3, assigned by position, the same numbering as
  /// QuadLinkImageDivisions.
  /// </summary>
  public enum ThreeGSdiLevels {
    Automatic,
    LevelA,
    LevelB,
    None
  }

}

}
