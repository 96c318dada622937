/*
 * Wraps a native matte-key object so managed code can set its effect name, composition mob id,
 * swap, invert, link-to-master and opacity options, then call CreateMatteKey with video, key and
 * output strings. Each method passes the held pointer and its arguments to a ModulePINVOKE entry
 * point. It then rethrows any exception the native call left pending. Whether this wrapper deletes
 * the native object is tracked in swigCMemOwn, which Dispose reads and clears under a lock.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAafMatteKey : CObject, IDisposable {
  /// <summary>
  /// Native pointer, held with this wrapper as the HandleRef owner so the wrapper stays reachable
  /// during a native call; it is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is set from the constructor argument
  /// and cleared in Dispose before the delete runs.
  /// </summary>
  protected bool swigCMemOwn;

  public CAafMatteKey(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAafMatteKey obj) {
    // A null wrapper maps to a zero pointer, so native entry points receive a null pointer instead
    // of managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAafMatteKey() {
    // The finalizer still frees an owned native object if Dispose was never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }



  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // The zero-handle check makes a second Dispose a no-op. A wrapper that does not own the
      // pointer only drops it.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAafMatteKey(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { 
    return new HandleRef(this, ModulePINVOKE.CAafMatteKey_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CAafMatteKey dibObject) {
  }

  public static CAafMatteKey Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    // Acquire is called on the source before wrapping, because the new wrapper owns the interface
    // pointer and its Dispose passes it to the native delete, while the source wrapper keeps its
    // own.
    dibObject.Acquire();
    CAafMatteKey result = new CAafMatteKey(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);

    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The parameterless constructor creates a native object and takes ownership of it, so Dispose
  /// deletes it.
  /// </summary>
  public CAafMatteKey() : this(ModulePINVOKE.new_CAafMatteKey(), true) {
    // Native failures surface as a pending exception. Every wrapper method checks it right after
    // the native call and rethrows it here.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result CreateMatteKey(CString video, CString key, CString output) {
    // Any of the three strings may be null; getCPtr turns null into a zero pointer. The returned
    // Result owns its native value.
    Result ret = new Result(ModulePINVOKE.CAafMatteKey_CreateMatteKey(swigCPtr, CString.getCPtr(video), CString.getCPtr(key), CString.getCPtr(output)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEffectName(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafMatteKey_SetEffectName(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCompositionMobId(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafMatteKey_SetCompositionMobId(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSwapSources(bool value) {
    Result ret = new Result(ModulePINVOKE.CAafMatteKey_SetSwapSources(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInvertKey(bool value) {
    Result ret = new Result(ModulePINVOKE.CAafMatteKey_SetInvertKey(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLinkToMasterMob(bool value) {
    Result ret = new Result(ModulePINVOKE.CAafMatteKey_SetLinkToMasterMob(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOpacity(int value) {
    Result ret = new Result(ModulePINVOKE.CAafMatteKey_SetOpacity(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAafMatteKey_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAafMatteKey_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAafMatteKey_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAafMatteKey_ToString(swigCPtr);
    // A zero pointer yields null. Otherwise the string wrapper owns the native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAafMatteKey_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAafMatteKey_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAafMatteKey_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
