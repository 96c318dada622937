/*
 * Wraps a native linear data reference for managed code. Each method passes the held handle to a
 * ModulePINVOKE entry point and then rethrows any exception the native side left pending. The
 * constructor gives the base class an upcast pointer and keeps the raw one, so each level of the
 * hierarchy reaches native code through its own handle. Dispose deletes the native object at most
 * once, and Upcast builds a new owning wrapper from any CObject's interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CLinearDataReference : CMemoryDataReference {
  /// <summary>
  /// Hides the base field: it holds the pointer as given, while the base holds the upcast form of
  /// the same object.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CLinearDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CLinearDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CLinearDataReference obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // caller hitting a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so a repeated Dispose, or the base class reading
        // the same inherited flag, does not free the native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CLinearDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when this level's handle was already zero, so the base class can still
      // clear its own handle.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CLinearDataReference dibObject) {
    ;
  }

  public static CLinearDataReference Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    // The source is acquired before wrapping because the new wrapper is created with ownership and
    // will delete its pointer when it is disposed.
    dibObject.Acquire();
    CLinearDataReference result = new CLinearDataReference(dibObject.GetInterfaceCPtr().Handle, true);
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

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CLinearDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetAvailableLength() {
    int ret = ModulePINVOKE.CLinearDataReference_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CLinearDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetLength(int length) {
    Result ret = new Result(ModulePINVOKE.CLinearDataReference_SetLength(swigCPtr, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CLinearDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CLinearDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CLinearDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CLinearDataReference_GetDescriptiveRepresentation(swigCPtr);
    // A zero pointer yields null; otherwise the new wrapper owns the returned properties.
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    // The check comes after wrapping, so a pending native exception is thrown even when a wrapper
    // was built, and that wrapper is never returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized; it hides the base class's Type.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CLinearDataReference_Type_get();
}

}
