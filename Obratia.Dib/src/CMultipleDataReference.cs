/*
 * Wraps a native container of data references. Items are added with Add and later found by a uint
 * type identifier through Contains and Get. Length, size, raw data access and binary Read/Write
 * override the CDataReference versions and forward to the native container. Get returns a fresh
 * owning CDataReference wrapper each time, and GetDescriptiveRepresentation returns an owning
 * CProperties.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMultipleDataReference : CDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the derived swigCPtr keeps the original. Dispose
  /// deletes through the derived pointer and clears the shared ownership flag, so base.Dispose does
  /// not delete again.
  /// </summary>
  public CMultipleDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMultipleDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMultipleDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMultipleDataReference(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMultipleDataReference dibObject) {
  }

  /// <summary>
  /// dibObject is not checked to be a container; Acquire runs first because the new wrapper owns a
  /// native delete of the same object.
  /// </summary>
  public static CMultipleDataReference Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMultipleDataReference theDerivedObject = new CMultipleDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theDerivedObject);
    return theDerivedObject;
  }
  public object DebugProperties => Obratia.Dib.Module.DebugProperties.Create(this);

  public CMultipleDataReference() : this(ModulePINVOKE.new_CMultipleDataReference(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMultipleDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetLength(int length) {
    Result ret = new Result(ModulePINVOKE.CMultipleDataReference_SetLength(swigCPtr, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native data address as a raw IntPtr.
  /// </summary>
  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CMultipleDataReference_GetData(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The item is passed as its native pointer; a null item becomes a null pointer, and the outcome
  /// is reported in the Result.
  /// </summary>
  public Result Add(CDataReference item) {
    Result ret = new Result(ModulePINVOKE.CMultipleDataReference_Add(swigCPtr, CDataReference.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null, for example when no item matches type. A match comes back as a base
  /// CDataReference wrapper that the caller owns and should dispose.
  /// </summary>
  public CDataReference Get(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMultipleDataReference_Get(swigCPtr, type);
    CDataReference ret = (cPtr == IntPtr.Zero) ? null : new CDataReference(cPtr, true);
    CDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code whether an item of the given type is held, without creating a wrapper as Get
  /// does.
  /// </summary>
  public bool Contains(uint type) {
    bool ret = ModulePINVOKE.CMultipleDataReference_Contains(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CMultipleDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write go through binary reader and writer handles; a null handle is passed as a null
  /// pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMultipleDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMultipleDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned CProperties is owned by the caller; null means native code returned no object.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMultipleDataReference_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched once from native code at type initialisation.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMultipleDataReference_Type_get();
}

}
