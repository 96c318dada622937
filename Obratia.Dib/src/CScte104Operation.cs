/*
 * Wraps a native operation object behind a handle whose lifetime follows swigCMemOwn. An owning
 * wrapper calls the native delete on Dispose or finalization, while a non-owning one only forgets
 * the handle. Create builds an operation from an identifier, Read and Write move it through opaque
 * reader and writer handles, and Acquire, Release and GetReferences reach the native reference
 * calls. Most methods check SWIGPendingException.Pending after the native call and rethrow.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CScte104Operation : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that a derived wrapper's Dispose can clear it before this class's Dispose runs,
  /// which prevents a second delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CScte104Operation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104Operation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// The finalizer passes false, and Dispose() passes true and then suppresses finalization, so at
  /// most one of the two paths reaches the native delete.
  /// </summary>
  ~CScte104Operation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the instance lock, ownership is cleared before the delete so that a second call cannot
  /// delete again, and the handle is zeroed so later calls see no object. A non-owning wrapper only
  /// zeroes its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CScte104Operation(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

  /// <summary>
  /// Hidden from editors. It returns the native object's CObject interface pointer, which the
  /// Upcast methods read from a CObject to build a wrapper of another class.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CScte104Operation_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CScte104Operation dibObject)
  {
    return;
  }

  /// <summary>
  /// Null input gives null. Otherwise the source is acquired and its interface pointer is wrapped
  /// with ownership set, so the result deletes on its own Dispose.
  /// </summary>
  public static CScte104Operation Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CScte104Operation swigDerived = new CScte104Operation(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref swigDerived);
    return swigDerived;
  }

  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// Null when the native factory returns a zero pointer. Otherwise the caller owns the returned
  /// wrapper.
  /// </summary>
  public static CScte104Operation Create(ushort identifier) {
    IntPtr cPtr = ModulePINVOKE.CScte104Operation_Create(identifier);
    CScte104Operation ret = (cPtr == IntPtr.Zero) ? null : new CScte104Operation(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104Operation_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetDataLength() {
    ushort ret = ModulePINVOKE.CScte104Operation_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data_length travels with the reader handle, and a null reader becomes a zero handle.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    Result ret = new Result(ModulePINVOKE.CScte104Operation_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104Operation_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104Operation_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CScte104Operation_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CScte104Operation_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CScte104Operation_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CScte104Operation_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences go through the native reference functions. They are
  /// separate from swigCMemOwn, which only decides whether Dispose calls delete.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CScte104Operation_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CScte104Operation_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CScte104Operation_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
