/*
 * Wraps native signal-reader objects in managed classes and publishes each reader's configuration
 * keys as static PropertyName values read from the native module. Every class follows the same
 * pattern. The parameterless constructor asks ModulePINVOKE to create a native object and hands
 * the pointer, with ownership set to true, to the pointer constructor. That constructor gives the
 * base class an upcast pointer and keeps the derived pointer in its own HandleRef, and Dispose
 * frees the derived object only while ownership is still held. Each static getter fetches a
 * pointer on every call and wraps it without taking ownership. Every native call is followed by a
 * SWIGPendingException check that rethrows, as a managed exception, an error the native side
 * recorded.
 */
namespace Obratia.Dib {

    using System;
    using System.Runtime.InteropServices;

    public partial class SignalProperty : global::System.IDisposable {

      public partial class MxlSignalReader : SignalReader {
          /// <summary>
          /// Creates a fresh native reader and chains to the two-argument constructor with
          /// ownership true, so this wrapper becomes responsible for deleting it.
          /// </summary>
          public MxlSignalReader() : this(ModulePINVOKE.new_SignalProperty_MxlSignalReader(), true) {
            // The pending-exception check runs only after the native constructor returns, because
            // an error raised natively is recorded rather than thrown across the boundary;
            // checking here surfaces it before the caller gets the object.
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          }
      }
  
      /// <summary>
      /// Managed handle for a native NDI reader. It adds static property keys on top of
      /// SignalReader and keeps a pointer typed for its own native class beside the base pointer.
      /// </summary>
      public class NdiSignalReader : SignalReader {
        /// <summary>
        /// Pointer to the native object as this derived type. It is separate from the base class's
        /// pointer, which the constructor obtains through an upcast. A zero handle marks the
        /// wrapper as already released.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The base receives the result of SignalProperty_NdiSignalReader_SWIGUpcast rather than
        /// cPtr itself, because the native base subobject may sit at a different address than the
        /// derived object. cMemoryOwn decides whether Dispose will call the native delete: true
        /// when the managed side created the object, false when it only borrows one owned
        /// elsewhere.
        /// </summary>
        public NdiSignalReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_NdiSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
          // The HandleRef names this wrapper as its holder, which keeps the wrapper reachable
          // while the pointer is in use by a native call.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Converts a wrapper into the handle that ModulePINVOKE calls expect. A null wrapper
        /// yields a zero handle instead of throwing, so a null argument reaches native code as a
        /// null pointer.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(NdiSignalReader obj) {
          // Returns the stored handle as is; after Dispose that handle is zero, so a disposed
          // reader also maps to a null pointer.
          return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Releases the derived native object, then lets the base class finish. Both the
        /// explicit-dispose path and the finalizer path come through here, which is why it must
        /// tolerate being entered more than once.
        /// </summary>
        protected override void Dispose(bool disposing) {
          // Locking on the instance serialises two threads disposing the same wrapper at once, so
          // only one of them can see a non-zero handle and reach the delete call.
          lock(this) {
            // A zero handle means an earlier call already released this object, so the block is
            // skipped and only the base dispose runs again.
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
              // Only an owning wrapper deletes the native object. A borrowed wrapper, built with
              // cMemoryOwn false, just forgets its pointer, leaving the real owner to free it.
              if (swigCMemOwn) {
                // The inherited ownership flag is cleared before the delete call. If the delete
                // throws, a later Dispose then cannot try to free the same object a second time.
                swigCMemOwn = false;
                // Frees the native object through the derived-typed pointer, so the delete matches
                // the most-derived native class rather than the base.
                ModulePINVOKE.delete_SignalProperty_NdiSignalReader(swigCPtr);
              }
              // Zeroing the handle is what makes every later Dispose, and getCPtr, treat this
              // wrapper as empty.
              swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            // The base dispose runs last and still inside the lock. It handles the base-typed
            // pointer and whatever other teardown SignalReader performs, after the derived pointer
            // is gone.
            base.Dispose(disposing);
          }
        }
  
        /// <summary>
        /// Static key for this reader's source-name setting. It is static because the key belongs
        /// to the reader type, not to any one instance.
        /// </summary>
        public static PropertyName SourceName {
          get {
            // Asks the native module for the pointer behind this key. The call is repeated on
            // every access, so nothing is cached on the managed side.
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_SourceName_get();
            // Wraps the pointer with ownership false, so disposing or finalising the returned
            // PropertyName never frees the native value. A zero pointer becomes null instead of a
            // wrapper around nothing. Each read builds a new wrapper, so two reads give two
            // objects for the same pointer.
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            // The pending-error check comes after the wrapper is built, so a recorded native error
            // replaces the return value with an exception.
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Same non-owning fetch as SourceName, going through its own native entry for the URL key.
        /// </summary>
        public static PropertyName SourceUrl {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_SourceUrl_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key for the source width; it follows the same fetch, null-on-zero and rethrow steps as
        /// the other getters.
        /// </summary>
        public static PropertyName SourceWidth {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_SourceWidth_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key for the source height, paired with SourceWidth and read through a separate native
        /// getter.
        /// </summary>
        public static PropertyName SourceHeight {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_SourceHeight_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// The NDI variant of this key has its own native entry, distinct from
        /// NetworkSignalReader.LOSVideoTestPatternNumber. Code that sets it must use the class
        /// matching the reader it configures.
        /// </summary>
        public static PropertyName LOSVideoTestPatternNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_LOSVideoTestPatternNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key read through SignalProperty_NdiSignalReader_LOSAudioTestSignalNumber_get; like every
        /// getter here, it returns null when that call yields a zero pointer.
        /// </summary>
        public static PropertyName LOSAudioTestSignalNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_LOSAudioTestSignalNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// NDI-specific entry for this key; NetworkSignalReader exposes a same-named property
        /// backed by a different native getter.
        /// </summary>
        public static PropertyName LOSFreezeOnPreviousFrame {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_LOSFreezeOnPreviousFrame_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Time-code-source key for NDI readers, fetched separately from the network reader's
        /// property of the same name.
        /// </summary>
        public static PropertyName TimeCodeSource {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NdiSignalReader_TimeCodeSource_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 

        /// <summary>
        /// Builds a new native NDI reader owned by this wrapper; the two-argument constructor
        /// stores both the base and the derived pointer.
        /// </summary>
        public NdiSignalReader() : this(ModulePINVOKE.new_SignalProperty_NdiSignalReader(), true) {
          // Rethrows any error recorded while the native object was being created.
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
      }
  
      /// <summary>
      /// Managed handle for a native network reader. It has the widest set of static keys in this
      /// file, plus two enums whose members serve as values for some of them.
      /// </summary>
      public class NetworkSignalReader : SignalReader {
        /// <summary>
        /// Derived-typed native pointer; as in the NDI reader, it is zeroed by Dispose to mark the
        /// wrapper as released.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// Base gets the upcast pointer from SignalProperty_NetworkSignalReader_SWIGUpcast, while
        /// this class keeps the original cPtr for its own delete call.
        /// </summary>
        public NetworkSignalReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_NetworkSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Null wrapper maps to a zero handle, so a missing reader reaches native calls as a null
        /// pointer.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(NetworkSignalReader obj) {
          return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        /// <summary>
        /// Same guarded, once-only release as the NDI reader: clear ownership, delete through the
        /// network-reader entry, zero the handle, then run the base dispose under the lock.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_SignalProperty_NetworkSignalReader(swigCPtr);
              }
              swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }
  
        /// <summary>
        /// Key for the protocol setting; ProtocolType below lists three members that fit this name,
        /// though the getter itself only returns the key.
        /// </summary>
        public static PropertyName Protocol {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_Protocol_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key fetched through SignalProperty_NetworkSignalReader_Original_get; it is a different
        /// native entry from SetOriginal further down.
        /// </summary>
        public static PropertyName Original {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_Original_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RtmpProperties {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_RtmpProperties_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RtmpStreamPosition {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_RtmpStreamPosition_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName StreamDump {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_StreamDump_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 

        /// <summary>
        /// C# numbers these members from zero in declaration order: M2TS is 0, RTMP is 1 and RTP is
        /// 2. Reordering or inserting a member changes those integers for any code that stores or
        /// passes them as numbers.
        /// </summary>
        public enum ProtocolType {
          M2TS,
          RTMP,
          RTP 
        }

        /// <summary>
        /// Separate key from Original, read through its own native getter even though the names are
        /// close.
        /// </summary>
        public static PropertyName SetOriginal {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_SetOriginal_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key read through the DisableDecompressor entry; the value returned is the key itself,
        /// not the current setting.
        /// </summary>
        public static PropertyName DisableDecompressor {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_DisableDecompressor_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName WaitForConnection {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_WaitForConnection_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Audio-format key; a zero pointer from the native getter yields null rather than an
        /// exception.
        /// </summary>
        public static PropertyName AudioFormat {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_AudioFormat_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Network-reader audio test signal key, distinct from the slate reader's property of the
        /// same name, which calls a different native getter.
        /// </summary>
        public static PropertyName AudioTestSignalNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_AudioTestSignalNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Network variant of the loss-of-signal video pattern key, backed by its own native entry
        /// rather than the NDI one.
        /// </summary>
        public static PropertyName LOSVideoTestPatternNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_LOSVideoTestPatternNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Network variant of the time-code-source key; each call builds a new non-owning wrapper.
        /// </summary>
        public static PropertyName TimeCodeSource {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_TimeCodeSource_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 

        /// <summary>
        /// Default is 0 and GPU is 1 under C#'s implicit numbering, so appending members keeps
        /// those values but reordering does not.
        /// </summary>
        public enum SourceDecompressorType {
          Default,
          GPU 
        }

        /// <summary>
        /// Key for the source decompressor setting; SourceDecompressorType above lists two members
        /// that fit this name.
        /// </summary>
        public static PropertyName SourceDecompressor {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_SourceDecompressor_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName UsesTransportStreamTcpProtocol {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_UsesTransportStreamTcpProtocol_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RtmpSocketInfo {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_RtmpSocketInfo_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RtmpStreamAddress {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_RtmpStreamAddress_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Multicast group address key, fetched and null-checked like the other getters.
        /// </summary>
        public static PropertyName MulticastGroupIpAddress {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_MulticastGroupIpAddress_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key whose name is plural. The getter still returns a single PropertyName key; how many
        /// addresses the value holds is decided by the code that sets or reads it.
        /// </summary>
        public static PropertyName MulticastSourceIpAddresses {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_MulticastSourceIpAddresses_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName LocalIpAddress {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_LocalIpAddress_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName SrtSocket {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_SrtSocket_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName SrtCallerMode {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_SrtCallerMode_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName SrtCallerStreamAddress {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_SrtCallerStreamAddress_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName AesEnabled {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_AesEnabled_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Returns only the key under which a passphrase is stored, never a passphrase value.
        /// </summary>
        public static PropertyName AesPassphrase {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_AesPassphrase_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName AesKeyLength {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_AesKeyLength_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName PortNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_PortNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Network variant of the freeze-on-previous-frame key, fetched through its own native
        /// entry rather than the NDI reader's.
        /// </summary>
        public static PropertyName LOSFreezeOnPreviousFrame {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_LOSFreezeOnPreviousFrame_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Network-reader entry for the eight-bit key; SlateSignalReader has a same-named property
        /// backed by a separate native getter.
        /// </summary>
        public static PropertyName ForceEightBitVideo {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_ForceEightBitVideo_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName CompensateForComputerClockDrift {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_CompensateForComputerClockDrift_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName ProgramNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_ProgramNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key for the PID list, handled through the same non-owning fetch as every other key.
        /// </summary>
        public static PropertyName ValidPids {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_ValidPids_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName TsOverRtp {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_TsOverRtp_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RtmpIsClient {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_RtmpIsClient_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RtmpStreamName {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_RtmpStreamName_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RtmpUserAgent {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_NetworkSignalReader_RtmpUserAgent_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 

        /// <summary>
        /// Creates and owns a fresh native network reader, then checks for a recorded native error.
        /// </summary>
        public NetworkSignalReader() : this(ModulePINVOKE.new_SignalProperty_NetworkSignalReader(), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
      }
  
      /// <summary>
      /// Managed handle for a native shared-memory reader. It exposes channel, timeout and
      /// reference-mode keys, and ReferenceModeType supplies values that fit the last of these.
      /// </summary>
      public class SharedMemorySignalReader : SignalReader {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// Base gets the pointer returned by SignalProperty_SharedMemorySignalReader_SWIGUpcast;
        /// this class keeps the un-cast pointer for its own delete call.
        /// </summary>
        public SharedMemorySignalReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_SharedMemorySignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(SharedMemorySignalReader obj) {
          return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        /// <summary>
        /// Same guarded release: ownership is cleared before the native delete, and the zeroed
        /// handle makes repeat calls fall through to base.Dispose only.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_SignalProperty_SharedMemorySignalReader(swigCPtr);
              }
              swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }
  
        /// <summary>
        /// Channel key. Like every key here, it is not owned by the returned wrapper and stays
        /// valid regardless of that wrapper's disposal.
        /// </summary>
        public static PropertyName Channel {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SharedMemorySignalReader_Channel_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName ConnectionTimeout {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SharedMemorySignalReader_ConnectionTimeout_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName ReadTimeout {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SharedMemorySignalReader_ReadTimeout_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Reference-mode key, whose natural values are the ReferenceModeType members below.
        /// </summary>
        public static PropertyName ReferenceMode {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SharedMemorySignalReader_ReferenceMode_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 

        /// <summary>
        /// Implicit values are FirstMediaSample 0, FirstVideoSample 1 and FirstIFrame 2. Keep the
        /// order if these are ever exchanged as integers.
        /// </summary>
        public enum ReferenceModeType {
          FirstMediaSample,
          FirstVideoSample,
          FirstIFrame 
        }

        /// <summary>
        /// Creates a native shared-memory reader owned by this wrapper and surfaces any native
        /// error raised while building it.
        /// </summary>
        public SharedMemorySignalReader() : this(ModulePINVOKE.new_SignalProperty_SharedMemorySignalReader(), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
      }
  
      /// <summary>
      /// Managed handle for a native slate reader. Most of its keys turn random changes on or pick
      /// numbered video and audio signals.
      /// </summary>
      public class SlateSignalReader : SignalReader {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The upcast pointer from SignalProperty_SlateSignalReader_SWIGUpcast feeds the base,
        /// while cPtr is kept for the derived delete.
        /// </summary>
        public SlateSignalReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_SlateSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(SlateSignalReader obj) {
          return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
    
        /// <summary>
        /// Same guarded release as the other readers, deleting through the slate-reader entry only
        /// while ownership is held.
        /// </summary>
        protected override void Dispose(bool disposing) {
          lock(this) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                ModulePINVOKE.delete_SignalProperty_SlateSignalReader(swigCPtr);
              }
              swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }
  
        /// <summary>
        /// First of the keys read through the Random* native entries; each is fetched fresh and
        /// returned as a non-owning wrapper.
        /// </summary>
        public static PropertyName RandomMetadata {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_RandomMetadata_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RandomLossOfSignal {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_RandomLossOfSignal_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RandomResolutionChange {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_RandomResolutionChange_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName RandomFramerateChange {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_RandomFramerateChange_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Key for a numbered resolution choice; the numbering itself lives with whatever consumes
        /// the key, not in this getter.
        /// </summary>
        public static PropertyName SlateVideoResolutionNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_SlateVideoResolutionNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName SlateVideoFrameRateNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_SlateVideoFrameRateNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Slate-reader entry for the eight-bit key, separate from
        /// NetworkSignalReader.ForceEightBitVideo.
        /// </summary>
        public static PropertyName ForceEightBitVideo {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_ForceEightBitVideo_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        public static PropertyName VideoTestPatternNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_VideoTestPatternNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 
  
        /// <summary>
        /// Slate variant of the audio test signal key, read through its own native getter.
        /// </summary>
        public static PropertyName AudioTestSignalNumber {
          get {
            global::System.IntPtr cPtr = ModulePINVOKE.SignalProperty_SlateSignalReader_AudioTestSignalNumber_get();
            PropertyName ret = (cPtr == global::System.IntPtr.Zero) ? null : new PropertyName(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
          }
        } 

        /// <summary>
        /// Creates and owns a native slate reader; any error recorded during creation is rethrown
        /// before the constructor returns.
        /// </summary>
        public SlateSignalReader() : this(ModulePINVOKE.new_SignalProperty_SlateSignalReader(), true) {
          if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }
  
      }
  
      public partial class StandardSignalReader : SignalReader {
        /// <summary>
        /// Derived-typed pointer for the standard reader, kept beside the base pointer that the
        /// constructor obtains by upcasting.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// Passes the result of SignalProperty_StandardSignalReader_SWIGUpcast to the base and
        /// keeps cPtr in this class's handle, with ownership decided by cMemoryOwn as in the other
        /// readers.
        /// </summary>
        public StandardSignalReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_StandardSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns a zero handle for a null reader, otherwise the stored handle, so native calls
        /// receive a null pointer rather than a managed exception.
        /// </summary>
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(StandardSignalReader obj) {
          return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
      }
    }

}
