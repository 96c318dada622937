/*
 * Exposes nested writer classes of SignalProperty that sit over native writer objects reached
 * through ModulePINVOKE entry points. Each class offers static PropertyName keys that are fetched
 * from native code on every read, and a parameterless constructor that creates a new native
 * instance and owns it. MxlSignalWriter, NetworkSignalWriter and SharedMemorySignalWriter each
 * keep their own derived handle beside the upcast handle given to SignalWriter. Their Dispose
 * releases the native object before handing control to the base class. After every native call the
 * code checks the pending-exception slot and rethrows, so errors raised natively reach the caller
 * as managed exceptions.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class SignalProperty : IDisposable {

  public partial class Mpeg2TransportSignalWriter : SignalWriter {
    /// <summary>
    /// Every PropertyName getter in these classes has one shape: fetch a native pointer, wrap it
    /// without ownership, rethrow any pending native error, then return. Each read builds a fresh
    /// wrapper, so two reads of SndBuf give distinct PropertyName objects, and a reference
    /// comparison between them is false.
    /// </summary>
    public static PropertyName SndBuf {
      get {
        // The native getter takes no arguments, so the pointer it returns depends only on the
        // state of the native module.
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SndBuf_get();
        // A zero pointer becomes null, never a wrapper around a zero handle, so callers must
        // handle null. The false flag marks the wrapper as not owning the native name, the same
        // role the cMemoryOwn argument plays in the constructors below.
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // The pending check runs after the wrapper is built. If it throws, the new wrapper is
        // discarded and the caller never receives a value.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// This getter and those below differ from SndBuf only in which native entry point they call. A
    /// new key needs its own ModulePINVOKE getter, wrapped with the same null test and
    /// pending-exception check.
    /// </summary>
    public static PropertyName SndTsbPdDelay {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_SndTsbPdDelay_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName PktSndFilterExtraTotal {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndFilterExtraTotal_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// PktSndFilterExtra and PktSndFilterExtraTotal are separate native keys. Reading one never
    /// touches the other, even though their names overlap.
    /// </summary>
    public static PropertyName PktSndFilterExtra {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSndFilterExtra_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName PktSentUniqueTotal {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSentUniqueTotal_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ByteSentUniqueTotal {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteSentUniqueTotal_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName PktSentUnique {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_PktSentUnique_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ByteSentUnique {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_ByteSentUnique_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// FilePath, like every key here, is a PropertyName and not the path itself; the value is
    /// stored and read under this key elsewhere.
    /// </summary>
    public static PropertyName FilePath {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_FilePath_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName CaptureStream {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalWriter_CaptureStream_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates a native writer and chains to the handle-taking constructor with ownership true, so
    /// this wrapper owns the new native object. The pending check comes after the chain, so if it
    /// throws, the wrapper already holds the returned handle.
    /// </summary>
    public Mpeg2TransportSignalWriter() : this(ModulePINVOKE.new_SignalProperty_Mpeg2TransportSignalWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    

    /// <summary>
    /// Members carry implicit values in declaration order, from FILE as 0 up to SRT_SERVER as 8.
    /// Inserting or reordering a member shifts the number of every member after it.
    /// </summary>
    public enum ProtocolType {
      FILE,
      UDP,
      RTP,
      IGMP,
      IGMP_RTP,
      TCP_CLIENT,
      TCP_SERVER,
      SRT_CLIENT,
      SRT_SERVER
    }

  }

  /// <summary>
  /// Wraps a native writer and exposes its keys, Domain through ReferenceTime, as static
  /// PropertyName values. It uses the same handle and disposal layout as NetworkSignalWriter and
  /// SharedMemorySignalWriter.
  /// </summary>
  public class MxlSignalWriter : SignalWriter {
    /// <summary>
    /// Holds the pointer to the derived native object, separate from the upcast pointer kept by
    /// SignalWriter. getCPtr and the native delete use this pointer.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer after the native upcast, while swigCPtr keeps the original.
    /// The upcast call exists because the base view of the object need not sit at the same address,
    /// so neither pointer may stand in for the other.
    /// </summary>
    public MxlSignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_MxlSignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for a null argument instead of throwing, so a null writer can be
    /// passed into native calls as a null pointer.
    /// </summary>
    public static HandleRef getCPtr(MxlSignalWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance, so two threads disposing at once cannot both pass the
    /// nonzero-handle test and delete the same native object twice.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes. A wrapper built with cMemoryOwn false just drops its
          // handle and leaves the native object alive.
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so the inherited flag no longer claims
            // ownership when base.Dispose runs. A second Dispose finds the handle zero and skips
            // the whole block.
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_MxlSignalWriter(swigCPtr);
          }
          // Zeroing the handle makes later getCPtr calls return IntPtr.Zero rather than a pointer
          // to deleted memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // base.Dispose is called on every path, including repeated calls where the handle was
        // already zero, so the base part is always given the chance to release.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The key getters below use the same null and pending-exception pattern as the transport
    /// writer keys.
    /// </summary>
    public static PropertyName Domain {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalWriter_Domain_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Video {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalWriter_Video_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Audio {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalWriter_Audio_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Ancillary {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalWriter_Ancillary_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName FlowId {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalWriter_FlowId_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ReferenceTime {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_MxlSignalWriter_ReferenceTime_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates the native object, then stores both handles through the two-argument constructor
    /// with ownership true, and only then checks for a pending native error.
    /// </summary>
    public MxlSignalWriter() : this(ModulePINVOKE.new_SignalProperty_MxlSignalWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native writer whose keys cover addressing, credentials, chunking, metadata and timing
  /// settings. Handle storage and release follow MxlSignalWriter.
  /// </summary>
  public class NetworkSignalWriter : SignalWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// As in MxlSignalWriter, the base gets the upcast pointer and this class keeps the original
    /// for its own native calls.
    /// </summary>
    public NetworkSignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_NetworkSignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(NetworkSignalWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Mirrors MxlSignalWriter's release. Keep the same order here: clear the flag, delete, zero
    /// the handle, then call base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_NetworkSignalWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static PropertyName StreamAddress {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_StreamAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName StreamName {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_StreamName_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName LocalNicIpAddress {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_LocalNicIpAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName IPAddress {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_IPAddress_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName UserAgent {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_UserAgent_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Username {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_Username_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Like the other getters, this returns a PropertyName key, not any value stored under that
    /// key.
    /// </summary>
    public static PropertyName Password {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_Password_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ChunkSize {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_ChunkSize_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Metadata {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_Metadata_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName PositiveOffsets {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_PositiveOffsets_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName ConnectionTimeout {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_ConnectionTimeout_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName SendTimeout {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_SendTimeout_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName SetDataFrameMsgInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_SetDataFrameMsgInterval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName TimestampMessageInterval {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_TimestampMessageInterval_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName VideoKeyFrameFrequency {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalWriter_VideoKeyFrameFrequency_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Creates and owns a new native writer. A pending native error is rethrown only after the
    /// handles are already stored.
    /// </summary>
    public NetworkSignalWriter() : this(ModulePINVOKE.new_SignalProperty_NetworkSignalWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps a native writer configured through three keys: FifoDuration, Channel and WriteTimeout.
  /// Handle storage and release follow the other two writers in this file.
  /// </summary>
  public class SharedMemorySignalWriter : SignalWriter {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the upcast pointer, and swigCPtr keeps the derived pointer used by delete
    /// and getCPtr.
    /// </summary>
    public SharedMemorySignalWriter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_SharedMemorySignalWriter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(SharedMemorySignalWriter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The release runs under the instance lock, and the flag is cleared before the native delete.
    /// A repeated call only reaches base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_SharedMemorySignalWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read calls into native code and returns a new non-owning wrapper, or null for a zero
    /// pointer.
    /// </summary>
    public static PropertyName FifoDuration {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SharedMemorySignalWriter_FifoDuration_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName Channel {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SharedMemorySignalWriter_Channel_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public static PropertyName WriteTimeout {
      get {
        global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SharedMemorySignalWriter_WriteTimeout_get();
        PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Same creation path as the other writers: native constructor, owning wrapper, then the
    /// pending-exception check.
    /// </summary>
    public SharedMemorySignalWriter() : this(ModulePINVOKE.new_SignalProperty_SharedMemorySignalWriter(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
}
