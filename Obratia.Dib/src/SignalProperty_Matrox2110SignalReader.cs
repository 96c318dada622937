/*
 * Wraps a native reader object for managed code. The constructors pair a raw native pointer with
 * an ownership flag, getCPtr hands that pointer back for native calls, and Dispose releases it
 * under a lock. The static getters need no instance: each fetches a PropertyName from the native
 * module, returns null for a zero pointer, and rethrows any pending native error.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class SignalProperty : IDisposable {
  /// <summary>
  /// The class keeps its own native pointer alongside the one given to SignalReader, because the
  /// base receives the upcast pointer while this type keeps the original.
  /// </summary>
  public class Matrox2110SignalReader : SignalReader {
    private HandleRef swigCPtr;

    /// <summary>
    /// The same cPtr feeds both the base, after the native upcast, and swigCPtr. HandleRef ties the
    /// pointer to this object so the wrapper is not collected while a native call that received it
    /// is still running.
    /// </summary>
    public Matrox2110SignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_Matrox2110SignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle, so callers can pass a missing reader to native code
    /// without checking for null themselves.
    /// </summary>
    public static HandleRef getCPtr(Matrox2110SignalReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// This can run more than once: the lock serialises callers, and after the first run the handle
    /// is zero, so the native delete is skipped.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // The ownership flag is cleared before the native delete. A later call, or an object
          // that never owned the pointer, therefore does not reach the delete.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_Matrox2110SignalReader(swigCPtr);
          }
          // Zeroing the handle makes getCPtr return a zero pointer afterwards, whether or not the
          // memory was owned.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This runs on every call, even when the handle was already zero, so the base class's
        // Dispose runs each time as well.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each read allocates a new PropertyName, and the false argument marks it as not owning the
    /// native object. A zero pointer gives null.
    /// </summary>
    static public PropertyName SdpFile {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_SdpFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Port {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_Port_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName EnableRtpPayloadFiltering {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_EnableRtpPayloadFiltering_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName DeviceInformation {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_DeviceInformation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName ConnectionTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_ConnectionTimeout_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName ReadTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_ReadTimeout_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName InstanceId {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_InstanceId_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Video {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_Video_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Audio {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_Audio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Ancillary {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_Matrox2110SignalReader_Ancillary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native reader is created first and passed on with ownership true. Any native error
    /// raised during creation is then surfaced as an exception.
    /// </summary>
    public Matrox2110SignalReader() : this(ModulePINVOKE.new_SignalProperty_Matrox2110SignalReader(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
}
