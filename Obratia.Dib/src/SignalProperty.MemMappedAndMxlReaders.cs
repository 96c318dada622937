/*
 * Exposes three reader types nested in SignalProperty as managed handles over native reader
 * objects, together with static PropertyName keys that each reader type offers. Every key getter
 * calls a ModulePINVOKE function, wraps a non-zero pointer in a PropertyName that does not own it,
 * and returns null for a zero pointer. It then rethrows any exception the native side left
 * pending. MemMappedSignalReader and MxlSignalReader each keep their own HandleRef alongside the
 * upcast pointer handed to SignalReader, and their Dispose releases the native object at most
 * once, zeroes the handle and then defers to the base. The parameterless constructors of
 * Mpeg2TransportSignalReader and MemMappedSignalReader create the native object first, pass
 * ownership true, and only then check for a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
 public partial class SignalProperty : IDisposable {

  public partial class Mpeg2TransportSignalReader : SignalReader {
    /// <summary>
    /// Members take implicit values from 0 in declaration order, FILE = 0 through SRT_SERVER = 8.
    /// Inserting or reordering entries therefore changes the number that any stored or transmitted
    /// value maps to.
    /// </summary>
    public enum ProtocolType { FILE, UDP, RTP, IGMP, IGMP_RTP, TCP_CLIENT, TCP_SERVER, SRT_CLIENT, SRT_SERVER }
    /// <summary>
    /// Each access calls native code again. A zero pointer yields null; otherwise a PropertyName is
    /// built with ownership false, so disposing that wrapper leaves the native name in place. The
    /// pending-exception check runs after the wrapper is built, so a native error is thrown in
    /// place of returning that wrapper. Every key getter in this file repeats this exact shape.
    /// </summary>
    public static PropertyName ByteRcvUndecryptTotal { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRcvUndecryptTotal_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// The getter uses new on every call, so two non-null reads of the same key are distinct
    /// objects and a reference comparison between them is false. Cache one read wherever identity
    /// matters.
    /// </summary>
    public static PropertyName PktRecv { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRecv_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvLoss { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvLoss_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvRetrans { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvRetrans_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktSentACK { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktSentACK_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktSentNAK { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktSentNAK_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName RecvRate { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_RecvRate_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktReorderDistance { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktReorderDistance_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvAvgBelatedTime { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvAvgBelatedTime_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvBelated { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvBelated_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvDrop { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvDrop_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvUndecrypt { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvUndecrypt_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteRecv { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRecv_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteRcvLoss { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRcvLoss_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteRcvDrop { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRcvDrop_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteRcvUndecrypt { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRcvUndecrypt_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName RTT { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_RTT_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName Bandwidth { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_Bandwidth_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteAvailRcvBuf { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteAvailRcvBuf_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteMSS { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteMSS_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvBuf { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvBuf_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteRcvBuf { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRcvBuf_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName RcvBuf { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_RcvBuf_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName RcvTsbPdDelay { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_RcvTsbPdDelay_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// The Total and non-Total filter keys, like the Unique and UniqueTotal keys below, come from
    /// separate native getters. Each is therefore its own name, and one cannot stand in for the
    /// other.
    /// </summary>
    public static PropertyName PktRcvFilterExtraTotal { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvFilterExtraTotal_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvFilterSupplyTotal { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvFilterSupplyTotal_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvFilterLossTotal { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvFilterLossTotal_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvFilterExtra { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvFilterExtra_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvFilterSupply { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvFilterSupply_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRcvFilterLoss { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvFilterLoss_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktReorderTolerance { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktReorderTolerance_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRecvUniqueTotal { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRecvUniqueTotal_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteRecvUniqueTotal { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRecvUniqueTotal_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PktRecvUnique { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRecvUnique_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ByteRecvUnique { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRecvUnique_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// FilePath and CaptureStream follow the same zero-to-null rule, so callers should check for
    /// null before passing either key on.
    /// </summary>
    public static PropertyName FilePath { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_FilePath_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName CaptureStream { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_CaptureStream_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

    /// <summary>
    /// Allocates the native reader before any managed state exists, then hands its pointer to the
    /// two-argument constructor with ownership true. If the allocation left an exception pending,
    /// the throw comes only after that constructor has run.
    /// </summary>
    public Mpeg2TransportSignalReader() : this(ModulePINVOKE.new_SignalProperty_Mpeg2TransportSignalReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Holds one native reader through two pointers: the upcast pointer given to SignalReader, and
  /// its own swigCPtr for calls that need this exact type.
  /// </summary>
  public class MemMappedSignalReader : SignalReader {
    /// <summary>
    /// By declaration order FirstMediaSample = 0, FirstVideoSample = 1 and FirstIFrame = 2.
    /// Reordering the entries changes which number means which mode.
    /// </summary>
    public enum ReferenceModeType { FirstMediaSample, FirstVideoSample, FirstIFrame }
    /// <summary>
    /// Set by the pointer constructor, returned by getCPtr, and replaced with a zero handle by
    /// Dispose. After disposal, getCPtr therefore yields a zero pointer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer after it passes through this class's upcast function, while
    /// swigCPtr keeps the original cPtr; the two pointers may differ. HandleRef ties cPtr to this
    /// object, so the wrapper stays reachable for the length of any native call that takes it.
    /// </summary>
    public MemMappedSignalReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_MemMappedSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument yields a HandleRef with no wrapper and a zero pointer, so callers can pass a
    /// null reader straight to native code without checking it first. A disposed reader returns its
    /// zeroed handle in the same way.
    /// </summary>
    public static HandleRef getCPtr(MemMappedSignalReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance, so concurrent Dispose calls cannot both reach the native
    /// delete for the same pointer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete call. Even if the delete throws, a
            // later Dispose will not delete a second time.
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_MemMappedSignalReader(swigCPtr);
          }
          // Zeroing the handle makes every later Dispose skip this block. This step runs whether
          // or not the wrapper owned the memory, so a non-owning wrapper simply forgets the
          // pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Reached on every call, including repeated calls where the handle was already zero, so
        // the base class's Dispose is never skipped.
        base.Dispose(disposing);
      }
    }
    public static PropertyName ChannelIndex { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_ChannelIndex_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// ConnectionTimeout and ReadTimeout call the MemMappedSignalReader native getters. They are
    /// separate keys from the like-named members of MxlSignalReader.
    /// </summary>
    public static PropertyName ConnectionTimeout { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_ConnectionTimeout_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ReadTimeout { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_ReadTimeout_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName PassVideoDataByReference { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_PassVideoDataByReference_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName AttachedType { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_AttachedType_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Kept for existing callers. The attribute makes each use warn at build time and points to
    /// AttachedType, yet this getter still fetches its own native name, distinct from the one
    /// AttachedType returns.
    /// </summary>
    [Obsolete("Deprecated on 8/23/23. Please use AttachedType.")]
    public static PropertyName Attached { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_Attached_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName AllowSourceOverruns { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_AllowSourceOverruns_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Marked obsolete with the advice to do this work in the application, but the key still
    /// resolves through native code. Nothing in this class applies an offset itself.
    /// </summary>
    [Obsolete("Deprecated on 8/23/23. Do this in the application.")]
    public static PropertyName OffsetMetadata { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_OffsetMetadata_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ReadDelay { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_ReadDelay_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Same treatment as OffsetMetadata: callers get a build-time warning, but reading the key
    /// still works.
    /// </summary>
    [Obsolete("Deprecated on 8/23/23. Do this in the application.")]
    public static PropertyName OverWriteTimecode { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_OverWriteTimecode_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName AttachedReaders { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_AttachedReaders_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Replaced by AttachedReaders. The two getters call different native functions, so moving a
    /// caller from one to the other changes which name it reads.
    /// </summary>
    [Obsolete("Deprecated on 8/23/23. Please use AttachedReaders instead.")]
    public static PropertyName ReaderAttached { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_ReaderAttached_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// The written and read counters are separate keys for video frames and audio samples. Each
    /// getter returns a PropertyName key, not a count.
    /// </summary>
    public static PropertyName VideoFramesWritten { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_VideoFramesWritten_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName AudioSamplesWritten { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_AudioSamplesWritten_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName VideoFramesRead { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_VideoFramesRead_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName AudioSamplesRead { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_AudioSamplesRead_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// ReferenceMode is a key, and ReferenceModeType above lists three choices by name. Nothing in
    /// this class ties the key to that enum.
    /// </summary>
    public static PropertyName ReferenceMode { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MemMappedSignalReader_ReferenceMode_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 

    /// <summary>
    /// Unlike the pointer constructor, which takes the caller's ownership flag, this one allocates
    /// a fresh native reader and passes ownership true. The pending-exception check comes after
    /// that allocation.
    /// </summary>
    public MemMappedSignalReader() : this(ModulePINVOKE.new_SignalProperty_MemMappedSignalReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  public partial class MxlSignalReader : SignalReader {
    /// <summary>
    /// Plays the same role as in MemMappedSignalReader: getCPtr returns it, and Dispose resets it
    /// to a zero handle.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Uses the Mxl-specific upcast function, distinct from the memory-mapped reader's, before
    /// handing the pointer to SignalReader. cMemoryOwn passes straight through to the base.
    /// </summary>
    public MxlSignalReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_MxlSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null reader maps to a zero-pointer HandleRef, so native calls can accept a missing reader
    /// without a managed null check.
    /// </summary>
    public static HandleRef getCPtr(MxlSignalReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Follows the same locked, delete-once sequence as the memory-mapped reader but calls the Mxl
    /// delete function. Keep the two methods in step when changing either.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // The ownership flag was cleared just before this call, so even a failing delete is
            // not repeated by a later Dispose.
            ModulePINVOKE.delete_SignalProperty_MxlSignalReader(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs whether or not a native object was deleted, so the base cleanup happens on the
        // first Dispose call and on every later one.
        base.Dispose(disposing);
      }
    }
    public static PropertyName Domain { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_Domain_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName Video { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_Video_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName Audio { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_Audio_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName Ancillary { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_Ancillary_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName FlowId { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_FlowId_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// ReadTimeout and ConnectionTimeout read the Mxl native getters. Code that sets options for
    /// both reader kinds has to use each class's own key.
    /// </summary>
    public static PropertyName ReadTimeout { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_ReadTimeout_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ConnectionTimeout { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_ConnectionTimeout_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    public static PropertyName ReferenceTime { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_ReferenceTime_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
    /// <summary>
    /// Like every key here, each read is a fresh native call that allocates a new wrapper. Code
    /// that reads keys often can keep one instance rather than calling the getter again.
    /// </summary>
    public static PropertyName EnableZeroCopy { get { global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalReader_EnableZeroCopy_get(); PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; } } 
  }

 }
}
