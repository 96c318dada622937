/*
 * Gives managed code a handle on a native reader object. One constructor adopts a raw pointer with
 * an ownership flag, another asks the native module to create one and takes ownership, and Dispose
 * releases it under a lock. getCPtr is how the object's pointer is passed back to native calls.
 * The static getters, AdapterType included, touch no instance: each returns a PropertyName fetched
 * from the native module, or null for a zero pointer, after rethrowing any pending native error.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public partial class SignalProperty : IDisposable {
  public class MellanoxSignalReader : SignalReader {
    /// <summary>
    /// This is the pointer to the native object as this type sees it, while the base class holds
    /// the upcast form of the same object. It is zero after Dispose.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The upcast is done natively before the base constructor runs, so the base and this class may
    /// store different addresses for one object.
    /// </summary>
    public MellanoxSignalReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.SignalProperty_MellanoxSignalReader_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns the stored handle as it is, including the zeroed one after Dispose. A null argument
    /// gives a zero handle.
    /// </summary>
    public static HandleRef getCPtr(MellanoxSignalReader obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock makes concurrent Dispose calls run one after another, so only the first call that
    /// still holds ownership reaches the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // Ownership is dropped before deleting, so even if the delete throws, a repeated call
          // does not delete the same object a second time.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_SignalProperty_MellanoxSignalReader(swigCPtr);
          }
          // The handle is cleared whether or not the memory was owned, so the wrapper stops
          // referring to the native object in both cases.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This is called whether or not this level held a pointer, so disposal always continues
        // into the base class.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// By declaration order Rivermax is 0 and Socket is 1, and reordering the members changes those
    /// numbers.
    /// </summary>
    public enum AdapterTypes {
      Rivermax,
      Socket
    }

    /// <summary>
    /// Each getter returns a new wrapper on every read, which does not own the native object, or
    /// null when the native side gives a zero pointer.
    /// </summary>
    static public PropertyName SdpFile {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_SdpFile_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Address {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_Address_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Port {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_Port_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName LocalEndPoints {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_LocalEndPoints_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName DeviceInformation {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_DeviceInformation_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName InternalThreadCore {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_InternalThreadCore_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName ConnectionTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_ConnectionTimeout_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName ReadTimeout {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_ReadTimeout_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Like the other getters, this returns a PropertyName handle, not an AdapterTypes value.
    /// </summary>
    static public PropertyName AdapterType {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_AdapterType_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Video {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_Video_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Audio {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_Audio_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    static public PropertyName Ancillary {
      get {
        IntPtr cPtr = ModulePINVOKE.SignalProperty_MellanoxSignalReader_Ancillary_get();
        PropertyName ret = (cPtr == IntPtr.Zero) ? null : new PropertyName(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The native instance is created before the chained constructor runs, and true is passed on as
    /// cMemoryOwn to claim ownership of it.
    /// </summary>
    public MellanoxSignalReader() : this(ModulePINVOKE.new_SignalProperty_MellanoxSignalReader(), true) {
      // This rethrows any error that the native constructor left pending, after the pointer has
      // already been stored.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
}
