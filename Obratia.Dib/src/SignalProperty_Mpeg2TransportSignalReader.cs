/*
 * Wraps a native reader object and publishes static PropertyName getters for connection settings,
 * SRT settings and counters of received traffic. An instance holds its native pointer in swigCPtr,
 * next to the upcast pointer the base class keeps. getCPtr returns that pointer for native calls,
 * and Dispose deletes the object at most once, and only when this wrapper owns it. Each getter
 * makes a fresh native call per read, wraps a non-zero result in a PropertyName that does not own
 * it, returns null for zero, and rethrows any exception the native side left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class SignalProperty : IDisposable {
  public partial class Mpeg2TransportSignalReader : SignalReader {
    /// <summary>
    /// This pointer is kept apart from the base's pointer so that calls specific to this type
    /// receive the address they expect. It becomes zero after Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// cPtr is upcast natively before it reaches the base, and cMemoryOwn is passed on unchanged;
    /// that flag decides whether Dispose deletes the object.
    /// </summary>
    public Mpeg2TransportSignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// The method is static so that a null reader can be handled: it yields a zero handle rather
    /// than a NullReferenceException.
    /// </summary>
    public static HandleRef getCPtr(Mpeg2TransportSignalReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The steps run in order: clear ownership, delete natively, zero the handle, then dispose the
    /// base. Because ownership is cleared before the delete, an exception from the delete cannot
    /// lead to a second delete on a later call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // This is reached only when the handle is non-zero and this wrapper still owned it.
            ModulePINVOKE.delete_SignalProperty_Mpeg2TransportSignalReader(swigCPtr);
          }
          // This runs even when the memory was not owned, so getCPtr reports a zero handle after
          // disposal in either case.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The call sits inside the lock, so the base's disposal is serialised with this class's.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read allocates a new PropertyName, so two reads give separate wrapper objects even when
    /// the native pointer is the same.
    /// </summary>
    static public PropertyName Protocol {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_Protocol_get();
        // The false argument marks the wrapper as not owning the pointer. A zero pointer becomes
        // null, so callers must handle a null result.
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        // Native errors are stored rather than thrown across the boundary, and this check raises
        // them. The wrapper built just before is then discarded.
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This follows the same pattern as Protocol, and the native getter is called anew on each
    /// access.
    /// </summary>
    static public PropertyName ConnectionTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ConnectionTimeout_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName LocalAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_LocalAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName LocalPort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_LocalPort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName RemoteAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_RemoteAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName RemotePort {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_RemotePort_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The address getters, like the others, return only the PropertyName handle; no address value
    /// is read or validated here.
    /// </summary>
    static public PropertyName MulticastGroupAddress {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_MulticastGroupAddress_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName MulticastSourceAddresses {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_MulticastSourceAddresses_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// ReceiveBufferSize and SrtBufferSize each call their own native function and return separate
    /// handles.
    /// </summary>
    static public PropertyName ReceiveBufferSize {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ReceiveBufferSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName SrtStreamID {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SrtStreamID_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This returns the property handle, not a passphrase; the getter neither reads nor stores any
    /// value.
    /// </summary>
    static public PropertyName SrtPassphrase {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SrtPassphrase_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Only the handle is returned, and no range for the value it names is enforced in this code.
    /// </summary>
    static public PropertyName SrtKeyLength {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SrtKeyLength_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName SrtBufferSize {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SrtBufferSize_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName SrtLatency {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SrtLatency_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName SrtFlowControl {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SrtFlowControl_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// SrtStatistics and the counters after it, for packets, bytes, losses and drops, follow the
    /// same fetch, wrap and check steps. None of them keeps a running total in managed code.
    /// </summary>
    static public PropertyName SrtStatistics {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_SrtStatistics_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// TimeStamp returns a PropertyName like its neighbours, and this code fixes no type or unit
    /// for the value it refers to.
    /// </summary>
    static public PropertyName TimeStamp {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_TimeStamp_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName PktRecvTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRecvTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName PktRcvLossTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvLossTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The ACK and NAK totals come from separate native entries, each called anew on every read.
    /// </summary>
    static public PropertyName PktRecvACKTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRecvACKTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName PktRecvNAKTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRecvNAKTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName PktRcvDropTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvDropTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName PktRcvUndecryptTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_PktRcvUndecryptTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName ByteRecvTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRecvTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName ByteRcvLossTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRcvLossTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// This is the last getter. A new one needs all four steps, including the pending-exception
    /// check, or a native error raised by its call would not be raised here.
    /// </summary>
    static public PropertyName ByteRcvDropTotal {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Mpeg2TransportSignalReader_ByteRcvDropTotal_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

  }
}
}
