/*
 * Wraps a native converter object whose Begin, Write, Drain, Flush and End calls are each
 * forwarded through ModulePINVOKE with a pending-exception check afterward. Begin takes an
 * IProperties handle, Write hands a raw buffer pointer and a count straight to native code, and
 * the others take no arguments. Every call but Flush returns an owning Result wrapper. Upcast
 * turns any CObject into this wrapper by acquiring the source and owning its interface pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {

public class CSttConverterApi :  CObject, global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CSttConverterApi(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSttConverterApi obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSttConverterApi() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native converter only when owned. The lock and the zeroed handle make a second
  /// call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSttConverterApi(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSttConverterApi_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty, so the reference is left unchanged and Upcast returns exactly the wrapper it
  /// constructs.
  /// </summary>
  public static void AutoUpcast(ref CSttConverterApi dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Acquire runs on the source first, because the new wrapper owns
  /// the same object's interface pointer and deletes it on disposal while the source wrapper keeps
  /// its own handle.
  /// </summary>
  public static CSttConverterApi Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CSttConverterApi ret = new CSttConverterApi(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { 
    get {
      // Builds a new debug view on every read; nothing is cached.
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public virtual Result Begin(IProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSttConverterApi_Begin(swigCPtr, IProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CSttConverterApi_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer pointer is passed as is, with no managed copy or pinning, so the memory must stay
  /// valid at that address until the call returns.
  /// </summary>
  public virtual Result Write(IntPtr audioBuff, uint numSamples) {
    Result ret = new Result(ModulePINVOKE.CSttConverterApi_Write(swigCPtr, audioBuff, numSamples), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Drain() {
    Result ret = new Result(ModulePINVOKE.CSttConverterApi_Drain(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike Drain, returns no Result, so failures surface only as a rethrown pending exception.
  /// </summary>
  public virtual void Flush() {
    ModulePINVOKE.CSttConverterApi_Flush(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSttConverterApi_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSttConverterApi_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual, not override, so it hides object.GetHashCode, and ToString below hides
  /// object.ToString. Hash tables and string formatting through object use the inherited methods.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSttConverterApi_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSttConverterApi_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CSttConverterApi_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSttConverterApi_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSttConverterApi_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
