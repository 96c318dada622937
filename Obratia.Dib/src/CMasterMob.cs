/*
 * Wraps a native master-mob object in a managed class. Each member passes the stored native
 * pointer to a ModulePINVOKE entry point, then rethrows any exception the native side left
 * pending. An ownership flag controls lifetime: wrappers made by the parameterless constructor or
 * by Upcast own their pointer and delete the native object on Dispose or finalization. Non-owning
 * wrappers only drop the pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMasterMob : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before the delete, so a later
  /// Dispose cannot delete the object again.
  /// </summary>
  protected bool swigCMemOwn;
  
  public CMasterMob(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CMasterMob obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed call failing on a null object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~CMasterMob() {
    Dispose(false);
  }
  
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls and the finalizer see the cleared pointer in turn,
    // so the delete runs at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMasterMob(swigCPtr);
        }
        // The handle is zeroed for non-owning wrappers as well, so every later Dispose skips all
        // the work.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMasterMob_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMasterMob dibObject) {
  }

  public static CMasterMob Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Adds a reference on the source before an owning wrapper is built over the pointer returned
    // by GetInterfaceCPtr.
    dibObject.Acquire();
    CMasterMob result = new CMasterMob(dibObject.GetInterfaceCPtr().Handle, true);
    // AutoUpcast has an empty body here, so the result is returned as built.
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public aafMobIDReader MobID {
    set {
      ModulePINVOKE.CMasterMob_MobID_set(swigCPtr, aafMobIDReader.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CMasterMob_MobID_get(swigCPtr);
      // The returned wrapper does not own the pointer, so disposing it leaves the native MobID
      // alone. A zero pointer yields null.
      aafMobIDReader ret = (cPtr == IntPtr.Zero) ? null : new aafMobIDReader(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t fileMobIDs {
    set {
      ModulePINVOKE.CMasterMob_fileMobIDs_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CMasterMob_fileMobIDs_get(swigCPtr);
      // This wrapper is also non-owning and shares the native list stored in this object.
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMapMobID_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object and wraps it as owner. The pending-exception check runs only after
  /// the wrapper already holds the pointer.
  /// </summary>
  public CMasterMob() : this(ModulePINVOKE.new_CMasterMob(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMasterMob_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMasterMob_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMasterMob_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMasterMob_ToString(swigCPtr);
    // Unlike the property getters, the returned CString is created as owner of its native pointer.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMasterMob_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMasterMob_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMasterMob_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
