/*
 * Wraps a native adaptation field data object and implements CObject directly instead of
 * inheriting a wrapper. Because of that, the class owns the ownership flag, the finalizer and the
 * dispose pattern itself. Two static methods convert between a byte buffer and native collections
 * of these objects. Instance methods read or write one object with native binary readers and
 * writers, and expose the object's type, hash, text and reference count. Native errors come back
 * as exceptions through a pending-exception check after each call.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2AdaptationFieldData : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag declared here; it is protected so that derived wrappers can clear it before
  /// their base dispose runs.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Stores the pointer as is, because no base class needs a converted pointer.
  /// </summary>
  public CMpeg2AdaptationFieldData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CMpeg2AdaptationFieldData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// If Dispose was never called, the finalizer releases the native object, with disposing false.
  /// </summary>
  ~CMpeg2AdaptationFieldData() {
    Dispose(false);
  }
  
  /// <summary>
  /// Finalization is suppressed only after Dispose(true) returns, so a throw there leaves the
  /// finalizer as a fallback.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
  
  protected virtual void Dispose(bool disposing) {
    // A zero handle marks the wrapper as disposed, so repeat calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AdaptationFieldData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
  /// <summary>
  /// Explicit implementation of the interface, hidden from editor browsing. It asks native code for
  /// the CObject interface pointer of the current handle and wraps it without ownership tracking.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr()
  {
    return new HandleRef(this, ModulePINVOKE.CMpeg2AdaptationFieldData_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  public static void AutoUpcast(ref CMpeg2AdaptationFieldData dibObject)
  {
  }
  public static CMpeg2AdaptationFieldData Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    // Acquire is called on the source before an owning wrapper is built from its interface
    // pointer.
    dibObject.Acquire();
    CMpeg2AdaptationFieldData result = new CMpeg2AdaptationFieldData(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The buffer and the enumerator slot are passed as native pointers, and a null argument of
  /// either becomes a zero pointer.
  /// </summary>
  public static Result Read(CByteArray buffer, SWIGTYPE_p_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2AdaptationFieldData_t enumerator) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AdaptationFieldData_Read__SWIG_0(CByteArray.getCPtr(buffer), SWIGTYPE_p_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2AdaptationFieldData_t.getCPtr(enumerator)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Write(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t list, out CByteArray buffer) {
    // Eight bytes of unmanaged memory hold one pointer on both 32-bit and 64-bit processes, and
    // the native code writes the output buffer into it.
    IntPtr tempbuffer = Marshal.AllocHGlobal(8);
    HandleRef buffer_handle = new HandleRef(tempbuffer, tempbuffer);
    // The slot is zeroed first, so if native code never writes to it, buffer comes out null.
    Marshal.WriteIntPtr(tempbuffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AdaptationFieldData_Write__SWIG_0(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2AdaptationFieldData_t.getCPtr(list), buffer_handle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
  // This runs in finally, so buffer is assigned and the temporary slot is freed even when the
  // native call or the pending-exception check throws.
  IntPtr buffer_object = Marshal.ReadIntPtr(tempbuffer);
  Marshal.FreeHGlobal(tempbuffer);
  if (buffer_object == IntPtr.Zero) {
    buffer = null;
  } else {
// A returned buffer is wrapped as owned; the caller must dispose it.
buffer = new CByteArray(buffer_object, true);
CByteArray.AutoUpcast(ref buffer);;
  }
    }
  }

  public virtual byte GetLength() {
    byte ret = ModulePINVOKE.CMpeg2AdaptationFieldData_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte GetDataFieldLength() {
    byte ret = ModulePINVOKE.CMpeg2AdaptationFieldData_GetDataFieldLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data_field_length is passed through unchecked; the reader's position afterward depends on the
  /// native code.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte data_field_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AdaptationFieldData_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_field_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AdaptationFieldData_Write__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2AdaptationFieldData_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2AdaptationFieldData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2AdaptationFieldData_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2AdaptationFieldData_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
CString.AutoUpcast(ref ret);;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences all forward straight to native code; Upcast relies on
  /// Acquire before it builds an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2AdaptationFieldData_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2AdaptationFieldData_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2AdaptationFieldData_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
