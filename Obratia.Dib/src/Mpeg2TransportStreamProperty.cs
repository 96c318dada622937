/*
 * Wraps three native objects behind managed handles: an outer object and two nested reader and
 * writer types. Each type holds its own pointer and ownership flag, with no link to the outer
 * instance. All three follow one lifecycle. A constructor creates or adopts a native pointer,
 * getCPtr passes that pointer to ModulePINVOKE calls, and Dispose or the finalizer deletes it at
 * most once when owned. The nested types also expose static PropertyName keys that are fetched
 * from native code on each read. After every native call, any exception left pending on the native
 * side is rethrown in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

/// <summary>
/// The nested Mpeg2TransportStreamReader and Mpeg2TransportStreamWriter types are separate
/// wrappers; creating or disposing an instance of this class does not create or free them.
/// </summary>
public class Mpeg2TransportStreamProperty : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a platform invoke call that receives
  /// it is still running; it becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; a borrowed pointer is only
  /// forgotten, never freed.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer. Passing cMemoryOwn true makes this wrapper responsible for
  /// deletion, so the same pointer must not also be owned by another wrapper, or it would be
  /// deleted twice.
  /// </summary>
  public Mpeg2TransportStreamProperty(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Mpeg2TransportStreamProperty obj) {
    // A null wrapper yields a zero handle, so native code receives a null pointer instead of the
    // call failing in managed code; a disposed wrapper yields zero too.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it frees an
  /// owned native object whose wrapper was dropped undisposed.
  /// </summary>
  ~Mpeg2TransportStreamProperty() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Called after the release so that, once the native object is gone, the finalizer will not run
    // for this instance.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent calls on one instance, and the zero-handle check makes every
    // call after the first do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so even if that call throws, a later
          // Dispose will not delete the same pointer again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_Mpeg2TransportStreamProperty(swigCPtr);
        }
        // Both owned and borrowed pointers are dropped, so getCPtr returns a zero handle from here
        // on.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a native object and takes ownership of it. The check below runs after the chained
  /// constructor, so a failure recorded by native creation surfaces as an exception from this
  /// constructor.
  /// </summary>
  public Mpeg2TransportStreamProperty() : this(ModulePINVOKE.new_Mpeg2TransportStreamProperty(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Holds its own native pointer and ownership flag; it keeps no reference to any outer
  /// Mpeg2TransportStreamProperty instance.
  /// </summary>
  public class Mpeg2TransportStreamReader : IDisposable {
    /// <summary>
    /// Pinned to this wrapper through HandleRef during native calls; it becomes a zero handle after
    /// disposal.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native object or only forgets the pointer.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// With cMemoryOwn true, this wrapper alone must delete the pointer; a second owning wrapper
    /// over it would delete it twice.
    /// </summary>
    public Mpeg2TransportStreamReader(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg2TransportStreamProperty.Mpeg2TransportStreamReader obj) {
      // A null reader maps to a zero handle, which native calls receive as a null pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees an owned native object only when the reader was never disposed explicitly.
    /// </summary>
    ~Mpeg2TransportStreamReader() {
      Dispose(false);
    }

    /// <summary>
    /// Frees the native object immediately, then stops the finalizer from running for this
    /// instance.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Serialized and repeat-safe: after the first call the handle is zero and the body is
      // skipped.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Cleared first, so a throwing delete cannot lead to a second delete on a later call.
            swigCMemOwn = false;
            ModulePINVOKE.delete_Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader(swigCPtr);
          }
          // From here on, getCPtr returns zero for this reader, whether or not it owned the
          // pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// On every access each static key is fetched from native code. A nonzero pointer becomes a new
    /// PropertyName with ownership false, so disposing it leaves the native key in place; a zero
    /// pointer gives null. Two reads therefore return distinct instances, and comparing them by
    /// reference fails.
    /// </summary>
    public static PropertyName Id {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_Id_get();
        // The pending check follows the wrapping, so if the native getter recorded an exception,
        // the wrapper just built is dropped and the exception is thrown instead.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same fetch-and-wrap pattern as Id, with its own native getter.
    /// </summary>
    public static PropertyName ProgramNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_ProgramNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A separate native key from ProgramNumber above; the two names differ only by the trailing s.
    /// </summary>
    public static PropertyName ProgramNumbers {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_ProgramNumbers_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as Id: a new non-owning wrapper on each read, or null for a zero pointer.
    /// </summary>
    public static PropertyName PmtPid {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_PmtPid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Also declared on Mpeg2TransportStreamWriter, but this one calls the reader's own getter, so
    /// the two are separate reads.
    /// </summary>
    public static PropertyName PcrPid {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_PcrPid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as Id; each access makes one native call.
    /// </summary>
    public static PropertyName ReferenceMode {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_ReferenceMode_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ReferenceTime {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_ReferenceTime_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AacTransportFormat {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_AacTransportFormat_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as Id; a zero pointer from native code yields null rather than an empty
    /// wrapper.
    /// </summary>
    public static PropertyName EtvContext {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_EtvContext_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The video and audio sync keys below each use their own native getter, following the same
    /// pattern as Id.
    /// </summary>
    public static PropertyName VideoSyncWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_VideoSyncWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioSyncWindow {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_AudioSyncWindow_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName VideoSyncMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_VideoSyncMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioSyncMethod {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader_AudioSyncMethod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in declaration order. Inserting or reordering
    /// members changes the number each name maps to, which matters wherever these values are stored
    /// or exchanged as integers.
    /// </summary>
    public enum ReferenceModeType {
      FirstMediaSample,
      FirstVideoSample,
      FirstIFrame
    }

    /// <summary>
    /// Implicit values are 0 for DiscardSample, 1 for ReduceOverlap and 2 for Ignore; reordering
    /// members shifts them.
    /// </summary>
    public enum SynchronizationMethodType {
      DiscardSample,
      ReduceOverlap,
      Ignore
    }

    /// <summary>
    /// Creates and owns a native reader object; an exception that native creation left pending is
    /// rethrown here.
    /// </summary>
    public Mpeg2TransportStreamReader() : this(ModulePINVOKE.new_Mpeg2TransportStreamProperty_Mpeg2TransportStreamReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Like the reader, it keeps its own pointer and ownership flag and has no tie to an outer
  /// instance.
  /// </summary>
  public class Mpeg2TransportStreamWriter : IDisposable {
    /// <summary>
    /// Kept as a HandleRef so this writer stays reachable during native calls; zeroed on disposal.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// When false, disposal only forgets the pointer and leaves the native object alive.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Ownership passed as true makes this writer the only party that may delete the pointer.
    /// </summary>
    public Mpeg2TransportStreamWriter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(Mpeg2TransportStreamProperty.Mpeg2TransportStreamWriter obj) {
      // Maps a null writer to a zero handle, so native code receives a null pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only for writers never disposed explicitly, freeing an owned native object.
    /// </summary>
    ~Mpeg2TransportStreamWriter() {
      Dispose(false);
    }

    /// <summary>
    /// Deletes now and suppresses the finalizer, so the native object is released exactly once.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The lock and the zero-handle check together make repeated or concurrent calls harmless.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Cleared before deletion, so an exception from the delete call cannot cause a double
            // delete later.
            swigCMemOwn = false;
            ModulePINVOKE.delete_Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter(swigCPtr);
          }
          // Zeroed for both owned and borrowed pointers, which ends all native access through this
          // writer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// A separate native key from the reader's Id: each getter is its own native call returning a
    /// new non-owning PropertyName, or null.
    /// </summary>
    public static PropertyName Id {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_Id_get();
        // Checked after wrapping, so a pending native exception replaces the return value.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName ProgramNumber {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_ProgramNumber_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Also declared on the reader, but fetched through the writer's own getter.
    /// </summary>
    public static PropertyName PmtPid {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_PmtPid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as Id; a new wrapper is built on every read.
    /// </summary>
    public static PropertyName Scte35Pid {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_Scte35Pid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName Id3Pid {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_Id3Pid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DvbVbiPid {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_DvbVbiPid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The period, offset and duration keys below all follow Id's pattern and differ only in the
    /// native getter each one calls.
    /// </summary>
    public static PropertyName PsiPeriod {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_PsiPeriod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PcrPid {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_PcrPid_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PcrOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_PcrOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PcrPeriod {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_PcrPeriod_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName PtsOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_PtsOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName DtsOffset {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_DtsOffset_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as Id; a zero pointer from the getter gives null.
    /// </summary>
    public static PropertyName InsertDvbAu {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_InsertDvbAu_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioFragmentationDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_AudioFragmentationDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioPacketDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_AudioPacketDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName AudioPacketLength {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_AudioPacketLength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as Id; a new non-owning wrapper on each access.
    /// </summary>
    public static PropertyName BoundaryTimescale {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_BoundaryTimescale_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName SegmentDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_SegmentDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static PropertyName FragmentDuration {
      get {
        IntPtr cPtr = ModulePINVOKE.Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter_FragmentDuration_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a native writer object; a native failure recorded during creation is
    /// rethrown from this constructor.
    /// </summary>
    public Mpeg2TransportStreamWriter() : this(ModulePINVOKE.new_Mpeg2TransportStreamProperty_Mpeg2TransportStreamWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
