/*
 * Exposes three writer classes nested in SignalProperty and derived from SignalWriter, as managed
 * wrappers over a native module reached through ModulePINVOKE. Each class publishes its settings
 * and counters as static PropertyName keys. Every key getter makes one native call, wraps a
 * non-zero pointer in a PropertyName built with ownership false, returns null for a zero pointer,
 * and then rethrows any exception the native side left pending. The two classes with a swigCPtr
 * field keep their own native pointer beside the upcast one handed to SignalWriter, and release it
 * in Dispose under a lock before calling the base Dispose. Whether a wrapper deletes its native
 * object is fixed at construction: the parameterless constructors pass true, and the pointer
 * constructors take the caller's choice.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public partial class SignalProperty : IDisposable {

/// <summary>
///  Properties specific to the Mellanox Spectrum card. (Field M). 
/// </summary>
public partial class MellanoxSignalWriter : SignalWriter {
  /// <summary>
  /// The key is fetched from native code on every access rather than stored in a field, so each
  /// read builds a fresh PropertyName; two reads give two distinct managed objects even when the
  /// native pointer is the same, so compare keys by whatever equality PropertyName defines, not by
  /// reference.
  /// </summary>
  public static PropertyName MediaTimeOffset {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_MediaTimeOffset_get();
      // Passing false as the ownership flag leaves the key owned by the native side, so the
      // returned wrapper must not be relied on to keep the key alive; a zero pointer becomes null
      // rather than a wrapper around nothing.
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      // The pending-exception check runs after the wrapper is built, so on a native error the
      // wrapper just made is dropped and the caller gets the exception instead of a value; moving
      // this check before the null test would not change what the caller sees.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Video and Audio follow the same read path as MediaTimeOffset: one native getter call, a
  /// non-owning wrapper or null, then the rethrow of any pending native error.
  /// </summary>
  public static PropertyName Video {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_Video_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Audio {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalWriter_Audio_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The explicit numbers are the integers that cross to native code, so renumbering or reordering
  /// members changes which clock the native side sees; PtpClock is 0, which is also what an
  /// unassigned ClockTypes field holds by default.
  /// </summary>
  public enum ClockTypes
      {
         PtpClock=0
        ,SystemClock=1
  } /* ClockTypes */;

  /// <summary>
  /// Values run 0, 1, 2 with no gaps; casting any other integer to SenderTypes still compiles and
  /// yields an unnamed value, so a switch over this enum needs a default branch.
  /// </summary>
  public enum SenderTypes
      {
         NarrowLinear=0
        ,NarrowGapped=1
        ,Wide=2
  } /* SenderTypes */;

  /// <summary>
  /// Creates a new native object and chains to the two-argument constructor with ownership true,
  /// making this wrapper responsible for deleting it; the pending-exception check runs only after
  /// the chained constructor has finished, so a native failure surfaces as a throw from this
  /// constructor.
  /// </summary>
  public MellanoxSignalWriter() : this(ModulePINVOKE.new_SignalProperty_MellanoxSignalWriter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Wraps one native writer object seen through two pointers: the upcast pointer passed to
/// SignalWriter and the derived pointer kept in swigCPtr, which is what getCPtr hands to native
/// calls that need this exact type.
/// </summary>
public class MemMappedSignalWriter : SignalWriter {
  /// <summary>
  /// HandleRef pairs the pointer with this wrapper so the wrapper stays reachable while a native
  /// call using the handle is running; after Dispose it holds a zero pointer and no wrapper.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted by a native upcast before reaching the base constructor, because the
  /// base-class address of a native object can differ from the derived one; the untouched cPtr is
  /// kept here for calls on the derived type. Pass false for cMemoryOwn when the native side still
  /// owns the object, otherwise Dispose will delete it.
  /// </summary>
  public MemMappedSignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_MemMappedSignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The whole body runs under lock(this), so two threads disposing at once cannot both reach the
  /// native delete, and the base Dispose runs inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this part was already released, so a repeated Dispose skips the delete
      // and goes straight to the base call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete; since swigCMemOwn is not declared in this class
          // it is the field from the base chain, so the base Dispose that follows sees it already
          // false.
          swigCMemOwn = false;
          ModulePINVOKE.delete_SignalProperty_MemMappedSignalWriter(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so later getCPtr calls give
        // native code a null pointer rather than one this wrapper no longer tracks.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every path, including a second Dispose, so the base part is always given its
      // turn after the derived pointer is cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Static so that a null writer can be passed: null maps to a zero HandleRef, which native calls
  /// receive as a null pointer; for a disposed writer the stored handle is already zero, so the
  /// result is the same as for null.
  /// </summary>
  public static HandleRef getCPtr(SignalProperty.MemMappedSignalWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// NumReaders and the keys after it are static, so they can be read without any writer instance;
  /// since each access re-enters native code, callers that use a key in a loop can read it once and
  /// reuse the wrapper.
  /// </summary>
  public static PropertyName NumReaders {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_NumReaders_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName StartTimeOffset {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_StartTimeOffset_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ReaderAttached {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_ReaderAttached_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// These getters return the key objects for the written and read counts of video frames and audio
  /// samples, not the counts themselves; the four keys come from four separate native getters.
  /// </summary>
  public static PropertyName VideoFramesWritten {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_VideoFramesWritten_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AudioSamplesWritten {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_AudioSamplesWritten_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName VideoFramesRead {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_VideoFramesRead_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName AudioSamplesRead {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_AudioSamplesRead_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like every key in this class, the result can be null when the native getter returns zero, so
  /// code that calls members on the returned key needs a null check first.
  /// </summary>
  public static PropertyName UseInverseTelecine {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_UseInverseTelecine_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName FifoSec {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_FifoSec_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName MapSize {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_MapSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The rethrow comes from SWIGPendingException, which holds at most whatever the native side
  /// recorded during this one call; an exception escaping here means the key was not obtained.
  /// </summary>
  public static PropertyName AllowSourceOverruns {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_AllowSourceOverruns_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ExistingFifo {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_ExistingFifo_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ChannelIndex is the last key of this class; none of the keys are cached or shared between
  /// getters, so adding one needs only a new native getter and a matching property of the same
  /// shape.
  /// </summary>
  public static PropertyName ChannelIndex {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalWriter_ChannelIndex_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a fresh native object; both the base pointer and swigCPtr come from this one
  /// allocation, and Dispose deletes it through swigCPtr because the ownership flag is true.
  /// </summary>
  public MemMappedSignalWriter() : this(ModulePINVOKE.new_SignalProperty_MemMappedSignalWriter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

public partial class Mpeg2TransportSignalWriter : SignalWriter {
  /// <summary>
  /// Derived-type pointer used by the native delete and by getCPtr, kept apart from the upcast
  /// pointer held by SignalWriter; it becomes a zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Same two-pointer setup as the other writer: the base receives the natively upcast pointer,
  /// while this class keeps cPtr unchanged; cMemoryOwn true makes Dispose delete the object.
  /// </summary>
  public Mpeg2TransportSignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Locked, idempotent release: the first call deletes the object if owned and zeroes the handle,
  /// and any later call only reaches the base Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited flag before deleting means the base Dispose, run next under the
          // same lock, sees the object as not owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_SignalProperty_Mpeg2TransportSignalWriter(swigCPtr);
        }
        // Zeroed on both the owned and the unowned path, so getCPtr on a disposed writer yields a
        // null pointer for native calls.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns a zero HandleRef for null, letting callers pass an absent writer straight through to
  /// native code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(SignalProperty.Mpeg2TransportSignalWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Protocol through RemotePort are the connection keys of this class; each getter is independent,
  /// so their order here carries no meaning.
  /// </summary>
  public static PropertyName Protocol {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_Protocol_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ConnectionTimeout {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ConnectionTimeout_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TimeToLive {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_TimeToLive_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LocalAddress {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_LocalAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName LocalPort {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_LocalPort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RemoteAddress {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_RemoteAddress_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName RemotePort {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_RemotePort_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The Srt-prefixed keys form a separate group of settings keys; each getter returns only a
  /// PropertyName for the setting, never the setting's value.
  /// </summary>
  public static PropertyName SrtStreamID {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SrtStreamID_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SrtPassphrase {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SrtPassphrase_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SrtKeyLength {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SrtKeyLength_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SrtBufferSize {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SrtBufferSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SrtLatency {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SrtLatency_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SrtFlowControl {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SrtFlowControl_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// SrtStatistics is followed by the statistics keys; like the others they are fetched on demand
  /// and may be null if the native getter returns zero.
  /// </summary>
  public static PropertyName SrtStatistics {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SrtStatistics_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName TimeStamp {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_TimeStamp_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Names ending in Total sit beside keys of the same stem without it, such as PktSent and
  /// PktSentTotal; they are separate native keys with separate getters, so neither is computed from
  /// the other here.
  /// </summary>
  public static PropertyName PktSentTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSentTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktSndLossTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndLossTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktRetransTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktRetransTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktSentACKTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSentACKTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktSentNAKTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSentNAKTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// SndDurationTotal and SndDuration, like the packet and byte pairs, resolve to two different
  /// native getters; passing one where the other is meant gives a different key, not an error.
  /// </summary>
  public static PropertyName SndDurationTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SndDurationTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktSndDropTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndDropTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteSentTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteSentTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteRetransTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteRetransTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteSndDropTotal {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteSndDropTotal_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// PktSent starts the keys without the Total suffix; the getter pattern is unchanged, so the same
  /// null and exception rules apply.
  /// </summary>
  public static PropertyName PktSent {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSent_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktSndLoss {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndLoss_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktRetrans {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktRetrans_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktRecvACK {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktRecvACK_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktRecvNAK {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktRecvNAK_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// SendRate is read through its own native getter like every key here; the wrapper holds the key
  /// only and does not convert or scale any value.
  /// </summary>
  public static PropertyName SendRate {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SendRate_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName SndDuration {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SndDuration_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktReorderDistance {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktReorderDistance_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktSndDrop {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndDrop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteSent {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteSent_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteRetrans {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteRetrans_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteSndDrop {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteSndDrop_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// PktSndPeriod through PktFlightSize are further statistics keys; a native error in any of these
  /// getters is rethrown before the key is returned.
  /// </summary>
  public static PropertyName PktSndPeriod {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndPeriod_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktFlowWindow {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktFlowWindow_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktCongestionWindow {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktCongestionWindow_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktFlightSize {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktFlightSize_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// RTT keeps its upper-case name as the property name; renaming the property would not change the
  /// native getter it calls.
  /// </summary>
  public static PropertyName RTT {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_RTT_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName Bandwidth {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_Bandwidth_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteAvailSndBuf {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteAvailSndBuf_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// MaxBW and ByteMSS are also plain key getters; each access builds a new non-owning wrapper, so
  /// holding many returned keys allocates managed objects but no native memory.
  /// </summary>
  public static PropertyName MaxBW {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_MaxBW_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName ByteMSS {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteMSS_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static PropertyName PktSndBuf {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndBuf_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ByteSndBuf is the last key of this class; like every getter above it passes ownership false,
  /// so no key obtained here is ever deleted through its wrapper's ownership.
  /// </summary>
  public static PropertyName ByteSndBuf {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteSndBuf_get();
      PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}

}
