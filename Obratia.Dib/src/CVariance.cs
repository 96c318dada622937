/*
 * Wraps a native variance record that pairs a Severity level with a CString message. Every member
 * forwards to a native function through ModulePINVOKE using swigCPtr, then rethrows any exception
 * the native side left pending. Ownership is tracked by swigCMemOwn: only an owning wrapper
 * deletes the native object, either on Dispose or in the finalizer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/**
  * Variance object is internally used object that reports variance information.
  */
public class CVariance : CObject, IDisposable {
  /// <summary>
  /// Values cross to native code as ints and come back by cast in GetSeverity, so Trivial is 0 and
  /// Fatal is 3; reordering or inserting members changes what the native side receives.
  /// </summary>
  public enum Severity {
    Trivial,
    Minor,
    Major,
    Fatal
  }

  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected so derived wrappers can
  /// read and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  public CVariance(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CVariance obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~CVariance() {
    Dispose(false);
  }
  
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
  
  /// <summary>
  /// The lock keeps a concurrent Dispose and finalizer from both deleting. The handle is zeroed
  /// even for non-owning wrappers, so later calls pass a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVariance(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    HandleRef h =  new HandleRef(this, ModulePINVOKE.CVariance_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return h;
  }

    static public void AutoUpcast(ref CVariance dibObject)
    {
    }

    static public CVariance Upcast(CObject dibObject)
    {
        if (dibObject == null) return null;
        // The extra reference is taken because the new wrapper owns its pointer.
        dibObject.Acquire();
        CVariance upcastObject = new CVariance(dibObject.GetInterfaceCPtr().Handle, true);
        AutoUpcast(ref upcastObject);
        return upcastObject;
    }
  
  public object DebugProperties { get{ return Module.DebugProperties.Create(this); } }
  
/**
  * Construct variance object
  * @param severity The severity level
  * @param message Message that reports variance.
  */
  public CVariance(CVariance.Severity severity, CString message) : this(ModulePINVOKE.new_CVariance__SWIG_1((int)severity, CString.getCPtr(message)), true) {
    // The native constructor has already run through this(...), so if it queued an error, the
    // wrapper owns the pointer when the exception is thrown.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
/**
  * Get Message about variance.
  * @return Message object.
  */
  public CString GetMessage() {
    IntPtr cPtr = ModulePINVOKE.CVariance_GetMessage(swigCPtr);
    // A zero pointer yields null; otherwise the returned CString owns its pointer.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
/**
  * Get severity level about variance.
  * @return Severity level.
  */
  public CVariance.Severity GetSeverity() {
    // The int is cast without a range check, so a value outside 0 to 3 becomes an unnamed
    // Severity.
    CVariance.Severity ret = (CVariance.Severity)ModulePINVOKE.CVariance_GetSeverity(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
/**
  * Specifically implement GetProperties for CVariance to work.
  * @param properties The CProperties that will be filled properties with Message and Severity.
  */
  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CVariance_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Read once when the class is initialised; compare it with GetCObjectType or pass it to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CVariance_Type_get();
    
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVariance_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVariance_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVariance_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

    public virtual CString ToString()
    {
        IntPtr cPtr = ModulePINVOKE.CVariance_ToString(swigCPtr);
        CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
        CString.AutoUpcast(ref ret);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    
  public void Acquire() {
    ModulePINVOKE.CVariance_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
  public void Release() {
    ModulePINVOKE.CVariance_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
  public int GetReferences() {
    int ret = ModulePINVOKE.CVariance_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

}

}
