/*
 * Wraps a native descriptor holding a 64-bit signed value under a caller-chosen type code. Its
 * length, read, write and text calls use Int64-specific native functions. Ownership, Acquire and
 * Release, and type queries come from CTiqDescriptor.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqInt64Descriptor : CTiqDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and takes the ownership flag; this class keeps the raw
  /// pointer for its Int64 calls.
  /// </summary>
  public CTiqInt64Descriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqInt64Descriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqInt64Descriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing ownership before the Int64 delete keeps the base Dispose from deleting the same
  /// object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqInt64Descriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqInt64Descriptor dibObject) {
  }

  /// <summary>
  /// The source is acquired before the owning wrapper is made, since disposing that wrapper deletes
  /// its handle.
  /// </summary>
  public static CTiqInt64Descriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqInt64Descriptor ret = new CTiqInt64Descriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// long carries the full 64-bit value. If native reports an error, the exception leaves the
  /// constructor after the wrapper already owns the pointer.
  /// </summary>
  public CTiqInt64Descriptor(ushort type, long value) : this(ModulePINVOKE.new_CTiqInt64Descriptor__SWIG_1(type, value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fetched from native on every call; no copy is kept in the wrapper.
  /// </summary>
  public long GetValue() {
    long ret = ModulePINVOKE.CTiqInt64Descriptor_GetValue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqInt64Descriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result is built as owner of the native result pointer. A failure can come back either
  /// inside it or as a thrown pending exception.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqInt64Descriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqInt64Descriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTiqInt64Descriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
