/*
 * Wraps a native message object, with a static Read that builds a new message from a byte buffer
 * and instance Read and Write calls that go through binary reader and writer wrappers. Each method
 * forwards swigCPtr to ModulePINVOKE and rethrows any exception the native callbacks recorded
 * during the call. Dispose or the finalizer deletes the native message once, and only when
 * swigCMemOwn is true.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CScte104OperationMessage : CObject, IDisposable {
  /// <summary>
  /// Native address of the message; zeroed by Dispose so the delete below cannot run twice.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CScte104OperationMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104OperationMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CScte104OperationMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same locked check, delete and clear sequence as the list wrapper: ownership is dropped before
  /// the native delete and the handle is zeroed whether or not it was owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104OperationMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CScte104OperationMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Leaves dibObject unchanged; Upcast and the static Read call it all the same.
  /// </summary>
  public static void AutoUpcast(ref CScte104OperationMessage dibObject) {
    return;
  }

  /// <summary>
  /// Null gives null. Otherwise Acquire runs on dibObject before a new owning wrapper is built over
  /// its CObject interface pointer, so the source is acquired once for each wrapper made here; the
  /// pointer is wrapped as given, with no IsType check.
  /// </summary>
  public static CScte104OperationMessage Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    dibObject.Acquire();

    CScte104OperationMessage derivedObject = (CScte104OperationMessage)new CScte104OperationMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  /// <summary>
  /// Builds a new debug view each time the property is read.
  /// </summary>
  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// message stays null if native code writes nothing into the zeroed slot; the finally block
  /// assigns it and frees the slot even when a pending exception is thrown, and a non-null message
  /// is an owning wrapper the caller should dispose.
  /// </summary>
  public static Result Read(CByteArray buffer, out CScte104OperationMessage message) {
    IntPtr message_ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef message_ptrRef = new HandleRef(message_ptr, message_ptr);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(message_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CScte104OperationMessage_Read__SWIG_0(CByteArray.getCPtr(buffer), message_ptrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr message_ptr_value = System.Runtime.InteropServices.Marshal.ReadIntPtr(message_ptr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(message_ptr);
      if (message_ptr_value == IntPtr.Zero) {
        message = null;
      } else {
        message = new CScte104OperationMessage(message_ptr_value, true);
        AutoUpcast(ref message);
      }
    }
  }

  /// <summary>
  /// Size comes from native code as an unsigned 16-bit value, so it ranges from 0 to 65535.
  /// </summary>
  public virtual ushort GetMessageSize() {
    ushort ret = ModulePINVOKE.CScte104OperationMessage_GetMessageSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on this existing message rather than creating one; op_id is passed to native code
  /// unchanged with the reader's pointer, and the outcome is only the Result or a rethrown
  /// exception.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort op_id) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationMessage_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), op_id), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationMessage_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// properties is passed as its native pointer; a null one becomes a zero handle.
  /// </summary>
  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104OperationMessage_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CScte104OperationMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CScte104OperationMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CScte104OperationMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CScte104OperationMessage_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native message only and do not change
  /// swigCMemOwn.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CScte104OperationMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CScte104OperationMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CScte104OperationMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
