/*
 * Wraps a native range bounded by a start and an end time code. The public constructor creates the
 * native range and owns it, while the IntPtr constructor wraps an existing one with the given
 * ownership. Both bounds are returned as new owning CTimeCode wrappers. The other members forward
 * CObject's type, hash, string and reference calls to native code, each followed by a
 * pending-exception check.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTrimRange : CObject, IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CTrimRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTrimRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CTrimRange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check mean the native range is deleted at most once, whether
  /// Dispose is called explicitly or by the finaliser.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTrimRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CTrimRange_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CTrimRange dibObject) {
  }

  public static CTrimRange Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // The source is acquired before a second owning wrapper is made over its interface pointer.
    dibObject.Acquire();
    // grab the interface C pointer to bypass SWIG casting
    CTrimRange rtn = new CTrimRange(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast (ref rtn);
    return rtn;
  }

  public object DebugProperties { get {
    return Module.DebugProperties.Create (this);
  }}

  /// <summary>
  /// The native range is built from the two time-code handles and owned by this wrapper. Any
  /// pending native exception is thrown only after the wrapper exists.
  /// </summary>
  public CTrimRange(CTimeCode start, CTimeCode end) : this(ModulePINVOKE.new_CTrimRange(CTimeCode.getCPtr(start), CTimeCode.getCPtr(end)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTimeCode GetStart() {
    // The returned pointer is wrapped without a zero check, so GetStart and GetEnd never return
    // null.
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTrimRange_GetStart(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTimeCode GetEnd() {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTrimRange_GetEnd(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CTrimRange_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CTrimRange_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode; calls through object
  /// use the managed default instead. ToString below is hidden the same way.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CTrimRange_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTrimRange_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object directly and do not change
  /// swigCMemOwn.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CTrimRange_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CTrimRange_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CTrimRange_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
