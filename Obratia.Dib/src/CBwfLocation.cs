/*
 * Wraps a native location record that can be created from an XML element or empty. It returns
 * name, GPS and altitude text as CString wrappers, and location type and time of day as integers.
 * A set of static integer fields is read from the native library when the class is initialized.
 * Every call forwards the stored handle and rethrows a pending native exception; ownership and
 * disposal follow the flag set in the constructor.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfLocation : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument and cleared once the native object has been deleted, so
  /// deletion happens at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  public CBwfLocation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfLocation obj) {
    // Returns the stored handle rather than a new HandleRef, so passing it on keeps this wrapper
    // alive during the call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfLocation() {
    // On the finalizer path this passes false, but the cleanup does not depend on that argument,
    // so an undisposed owning wrapper still deletes its native object here.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfLocation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CBwfLocation_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CBwfLocation dibObject) {
  }

  public static CBwfLocation Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    // The new wrapper is built from the interface pointer with ownership set, after Acquire on the
    // source, so disposing it does not affect the source wrapper's handle.
    CBwfLocation castObject = new CBwfLocation(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref castObject);
    return castObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
    public static CBwfLocation Create(CXmlElement element) {
      IntPtr cPtr = ModulePINVOKE.CBwfLocation_Create(CXmlElement.getCPtr(element));
      // Null stands for a zero pointer from the native factory; the pending-exception check still
      // runs before that null is returned.
      CBwfLocation ret = (cPtr == IntPtr.Zero) ? null : new CBwfLocation(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public CBwfLocation() : this(ModulePINVOKE.new_CBwfLocation(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    public CString GetName() {
      IntPtr cPtr = ModulePINVOKE.CBwfLocation_GetName(swigCPtr);
      // Returns a fresh owning CString per call, or null for a zero pointer; two calls give two
      // wrappers that each need disposing.
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetGps() {
      IntPtr cPtr = ModulePINVOKE.CBwfLocation_GetGps(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetAltitude() {
      IntPtr cPtr = ModulePINVOKE.CBwfLocation_GetAltitude(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int GetLocationType() {
      // The integer comes straight from the native getter with no range check here.
      int ret = ModulePINVOKE.CBwfLocation_GetLocationType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int GetTimeOfDay() {
      int ret = ModulePINVOKE.CBwfLocation_GetTimeOfDay(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CBwfLocation_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfLocation_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CBwfLocation_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CBwfLocation_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Acquire() {
      ModulePINVOKE.CBwfLocation_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Release() {
      ModulePINVOKE.CBwfLocation_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReferences() {
      int ret = ModulePINVOKE.CBwfLocation_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// Each value is fetched from the native library during type initialization, so these are
  /// readonly fields rather than constants and cannot be used as switch case labels.
  /// </summary>
  public static readonly int Int = ModulePINVOKE.CBwfLocation_Int_get();
  public static readonly int Ext = ModulePINVOKE.CBwfLocation_Ext_get();
  /// <summary>
  /// Sunrise through Night are fetched the same way; their numeric values are known only at run
  /// time, so comparisons must use the fields, not literals.
  /// </summary>
  public static readonly int Sunrise = ModulePINVOKE.CBwfLocation_Sunrise_get();
  public static readonly int Morning = ModulePINVOKE.CBwfLocation_Morning_get();
  public static readonly int Midday = ModulePINVOKE.CBwfLocation_Midday_get();
  public static readonly int Day = ModulePINVOKE.CBwfLocation_Day_get();
  public static readonly int Afternoon = ModulePINVOKE.CBwfLocation_Afternoon_get();
  public static readonly int Evening = ModulePINVOKE.CBwfLocation_Evening_get();
  public static readonly int Sunset = ModulePINVOKE.CBwfLocation_Sunset_get();
  public static readonly int Night = ModulePINVOKE.CBwfLocation_Night_get();
}

}
