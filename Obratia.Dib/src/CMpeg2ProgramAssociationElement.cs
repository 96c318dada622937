/*
 * Wraps a native program association element, a pairing of program number and packet identifier,
 * as a standalone object. Unlike the other wrappers it has no wrapper base: it keeps one pointer,
 * owns its ownership flag and implements IDisposable, with a finalizer as backup. It implements
 * the CObject interface by forwarding type checks, hashing, string conversion and reference
 * counting to native code. Every call rethrows any exception that native code left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class CMpeg2ProgramAssociationElement : CObject, IDisposable {
  /// <summary>
  /// The only pointer this wrapper holds; it is zeroed once disposal has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from cMemoryOwn and decides whether Dispose deletes the native object.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2ProgramAssociationElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2ProgramAssociationElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose() was never called, and still deletes the native object if the wrapper
  /// owns it.
  /// </summary>
  ~CMpeg2ProgramAssociationElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Finalization is skipped afterward because the native object has already been handled.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Clearing the flag before the delete and zeroing the handle afterward make a second call, or
    // the finalizer, do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramAssociationElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This explicit CObject member is hidden from editor completion. Upcast calls it on other
  /// objects to get the raw interface pointer, which it wraps with this object so the wrapper stays
  /// alive during the call.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2ProgramAssociationElement_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2ProgramAssociationElement dibObject) {
  }

  /// <summary>
  /// Not marked new, since no wrapper base class declares an Upcast; otherwise it works like the
  /// derived wrappers' Upcast: null gives null, and a non-null argument is acquired, then adopted
  /// as owned.
  /// </summary>
  public static CMpeg2ProgramAssociationElement Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    dibObject.Acquire();
    CMpeg2ProgramAssociationElement dibDerefObject = new CMpeg2ProgramAssociationElement(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibDerefObject);
    return dibDerefObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates an owned native element from a program number and packet identifier.
  /// </summary>
  public CMpeg2ProgramAssociationElement(ushort program_number, ushort pid) : this(ModulePINVOKE.new_CMpeg2ProgramAssociationElement__SWIG_1(program_number, pid), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetProgramNumber() {
    ushort vRet = ModulePINVOKE.CMpeg2ProgramAssociationElement_GetProgramNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public ushort GetPacketIdentifier() {
    ushort vRet = ModulePINVOKE.CMpeg2ProgramAssociationElement_GetPacketIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public ushort GetLength() {
    ushort vRet = ModulePINVOKE.CMpeg2ProgramAssociationElement_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result vRet = new Result(ModulePINVOKE.CMpeg2ProgramAssociationElement_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result vRet = new Result(ModulePINVOKE.CMpeg2ProgramAssociationElement_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public uint GetCObjectType() {
    uint vRet = ModulePINVOKE.CMpeg2ProgramAssociationElement_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public virtual bool IsType(uint type) {
    bool vRet = ModulePINVOKE.CMpeg2ProgramAssociationElement_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public virtual int GetHashCode() {
    int vRet = ModulePINVOKE.CMpeg2ProgramAssociationElement_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramAssociationElement_ToString(swigCPtr);
    // A zero pointer from native code becomes null; otherwise the new CString takes ownership of
    // the returned string.
    CString vRet = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref vRet);
    
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  /// <summary>
  /// Upcast calls this on its argument before giving a new wrapper ownership of the same native
  /// object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramAssociationElement_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramAssociationElement_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native reference count that Acquire and Release change.
  /// </summary>
  public int GetReferences() {
    int vRet = ModulePINVOKE.CMpeg2ProgramAssociationElement_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  /// <summary>
  /// Read from native code once, at class initialization, while GetCObjectType asks the instance
  /// each time.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2ProgramAssociationElement_Type_get();
}

}
