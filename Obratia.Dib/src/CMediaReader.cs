/*
 * Wraps a native media reader object. The parameterless constructor creates a new native instance
 * and owns it, while the IntPtr constructor adopts an existing pointer with the given ownership.
 * Upcast reinterprets another CObject's interface pointer as a reader after taking a reference.
 * Instance calls forward to native functions and rethrow any pending exception. PropertyContext
 * values can be turned into names through a static native lookup.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class CMediaReader : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls delete_CMediaReader; when false, Dispose only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;

  public CMediaReader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose(false) when Dispose was never called explicitly.
  /// </summary>
  ~CMediaReader() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps the ownership flag and the handle consistent if Dispose runs concurrently.
    // After the first call the handle is zero and nothing else happens.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Because the raw handle is passed, this call receives zero once the reader has been disposed.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMediaReader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so Upcast always yields a plain CMediaReader with no subtype substitution.
  /// </summary>
  public static void AutoUpcast(ref CMediaReader dibObject) {
  }

  public static CMediaReader Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs before wrapping, because the result owns the pointer and deletes it on Dispose.
    dibObject.Acquire();
    CMediaReader result = new CMediaReader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public Object DebugProperties {
    get {
      return Dib.Module.DebugProperties.Create(this);
    }
  }

  public static string GetPropertyContextName(CMediaReader.PropertyContext context) {
    // The enum is passed as its integer value, for example Container becomes 1, and the native
    // side returns the name as a managed string.
    string ret = ModulePINVOKE.CMediaReader_GetPropertyContextName((int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaReader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaReader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaReader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method returns CString and is declared without override, so it hides object.ToString.
  /// String formatting through object still uses the inherited version. A zero native result yields
  /// null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaReader_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMediaReader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
 
  public void Release() {
    ModulePINVOKE.CMediaReader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
 
  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaReader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unspecified through Essence take the values 0 to 2, and MaxPropertyContext is 3, one above
  /// Essence.
  /// </summary>
  public enum PropertyContext {
    Unspecified = 0,
    Container = 1,
    Essence = 2,
    MaxPropertyContext = 3
  }

  /// <summary>
  /// The constructor chains with ownership true, so Dispose deletes the new native object. The
  /// pending-exception check runs only after the wrapper is built.
  /// </summary>
  public CMediaReader() : this(ModulePINVOKE.new_CMediaReader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
