/*
 * Wraps a native asset transcode manager in a managed class. Each wrapper holds a native pointer
 * and an ownership flag, sends every call through ModulePINVOKE, and after each call rethrows any
 * exception the native layer left pending. Dispose or the finalizer deletes the native object only
 * while the wrapper owns it, then zeroes the pointer so later calls pass a null handle. Instances
 * come from three places: the parameterless constructor, which owns what it creates; Upcast, which
 * wraps another object's interface pointer; and the pointer constructor, where the caller states
 * ownership.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CAssetTranscodeManager : CObject, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each P/Invoke call, so the finalizer
  /// cannot delete the native object in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose must delete the native object.
  /// </summary>
  protected bool swigCMemOwn;
  public CAssetTranscodeManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetTranscodeManager obj) {
    // A null wrapper becomes a zero handle, so the native entry point receives a null pointer
    // instead of managed code throwing on the field access.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAssetTranscodeManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the check, delete and reset one step, so two concurrent Dispose calls cannot
    // both pass the non-zero test and delete twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose never calls delete a
          // second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetTranscodeManager(swigCPtr);
        }
        // The pointer is zeroed even when it is not owned, so any later Dispose does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAssetTranscodeManager_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CAssetTranscodeManager dibObject)
  {
  }
  
  public static CAssetTranscodeManager Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    
    // Acquire runs on the source before the new wrapper takes ownership of the interface pointer,
    // and that wrapper's Dispose later calls delete through it, so the two calls are paired.
    dibObject.Acquire(); 
    CAssetTranscodeManager retVal = new CAssetTranscodeManager(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);    
    return retVal;
  }
  
  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  }}


  public CAssetTranscodeManager() : this(ModulePINVOKE.new_CAssetTranscodeManager(), true) {
  // The wrapper already owns the pointer here, so if the native call left an exception pending,
  // the throw leaves the half-built object for the finalizer to delete.
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result CreateFromXML(string xmlPath) {
    Result ret = new Result(ModulePINVOKE.CAssetTranscodeManager_CreateFromXML__SWIG_0(swigCPtr, xmlPath), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result CreateFromXML(CString xmlPath) {
    Result ret = new Result(ModulePINVOKE.CAssetTranscodeManager_CreateFromXML__SWIG_1(swigCPtr, CString.getCPtr(xmlPath)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetTranscodeManager_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetTranscodeManager_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual without override, this hides object.GetHashCode, so code that sees the wrapper as
  /// object, such as dictionary keys, still uses the inherited hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetTranscodeManager_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAssetTranscodeManager_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAssetTranscodeManager_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetTranscodeManager_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetTranscodeManager_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
