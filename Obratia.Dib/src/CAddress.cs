/*
 * Wraps a native network address that is held as a 32-bit value. The uint constructor creates and
 * owns the native object. Accessors return the raw value, whether it is multicast, and a text
 * form. Upcast rewraps any CObject as an address wrapper, and Dispose deletes the native object
 * only when this wrapper owns it. Any, LocalHost and Broadcast are read from the native library
 * once, at type initialization.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAddress : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CAddress(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAddress obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAddress() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The flag is cleared before delete_CAddress, and the handle is zeroed afterwards. A second
  /// Dispose therefore finds a zero handle and does nothing. Wrappers made with ownership false
  /// never delete.
  /// </summary>
  virtual protected void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAddress(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAddress_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The region is empty, so the reference passed in comes back unchanged.
  /// </summary>
  public static void AutoUpcast(ref CAddress dibObject) {
  #region dib_auto_upcasts
  #endregion
  }

  /// <summary>
  /// Null in gives null out. The source is acquired before the new wrapper is created as owner,
  /// because disposing that wrapper runs the native delete. No IsType check is made here, so the
  /// caller chooses the target type.
  /// </summary>
  public static CAddress Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAddress ret = new CAddress(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Builds a fresh debug view on every read.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a native address from the raw value, and this wrapper owns it. A pending native
  /// exception is thrown only after the wrapper has been constructed.
  /// </summary>
  public CAddress(uint address) : this(ModulePINVOKE.new_CAddress(address), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetAddress() {
    uint ret = ModulePINVOKE.CAddress_GetAddress(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMulticast() {
    bool ret = ModulePINVOKE.CAddress_IsMulticast(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so object.ToString() on this instance does not reach the native text form.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAddress_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
		CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAddress_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAddress_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so hash-based collections that see the instance as object use System.Object's
  /// hash.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAddress_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAddress_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAddress_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAddress_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each is read once during type initialization and is a raw value suited to the uint
  /// constructor.
  /// </summary>
  public static readonly uint Any = ModulePINVOKE.CAddress_Any_get();
  public static readonly uint LocalHost = ModulePINVOKE.CAddress_LocalHost_get();
  public static readonly uint Broadcast = ModulePINVOKE.CAddress_Broadcast_get();
}

}
