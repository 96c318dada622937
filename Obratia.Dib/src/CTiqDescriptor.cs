/*
 * Base wrapper for native descriptors, implementing CObject: it holds one HandleRef to the native
 * object and a flag saying whether this wrapper must delete it. Subclasses chain their own handles
 * through the constructor and clear the shared flag when they delete, so the base does not repeat
 * the delete. Each method calls a ModulePINVOKE function and then checks SWIGPendingException,
 * turning native errors into managed exceptions after the call returns. The static Create and
 * GetTypeName build objects from a numeric descriptor type and return null when native returns no
 * pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqDescriptor : CObject, System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Shared with subclasses: true means Dispose must delete the native object. It is cleared before
  /// deleting, so later Dispose calls at any level skip the delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CTiqDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer path releases the native object if Dispose was never called.
  /// </summary>
  ~CTiqDescriptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make repeated or concurrent Dispose calls harmless: only a call
  /// that finds a nonzero handle and ownership reaches the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// HandleRef with this keeps the wrapper reachable until the native conversion to the CObject
  /// interface pointer finishes.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CTiqDescriptor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CTiqDescriptor dibObject) {
  }

  /// <summary>
  /// Acquire runs on the source before wrapping, because the new wrapper is created as owner and
  /// will delete its handle when disposed.
  /// </summary>
  public static CTiqDescriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqDescriptor ret = new CTiqDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// A zero pointer from native yields null rather than a wrapper around nothing; the
  /// pending-exception check still runs afterward.
  /// </summary>
  public static CTiqDescriptor Create(ushort type) {
    IntPtr cPtr = ModulePINVOKE.CTiqDescriptor_Create(type);
    CTiqDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CTiqDescriptor(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CString GetTypeName(ushort type) {
    IntPtr cPtr = ModulePINVOKE.CTiqDescriptor_GetTypeName(type);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetDescriptorType() {
    ushort ret = ModulePINVOKE.CTiqDescriptor_GetDescriptorType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CTiqDescriptor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CTiqDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so this hides object.GetHashCode: it is reached only
  /// through a CTiqDescriptor-typed reference, and code holding the value as object still gets the
  /// default hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CTiqDescriptor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString and returns a CString, or null when native returns no pointer;
  /// formatting through an object reference does not call it.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTiqDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CTiqDescriptor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CTiqDescriptor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CTiqDescriptor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
