/*
 * Wraps a native integer descriptor whose value is read and returned as a 64-bit long, with its
 * own native length, read, write and text functions. It has two constructors, one taking only a
 * type code and one taking a type code and an initial value. Both make this wrapper the owner of
 * the new native object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqIntegerDescriptor : CTiqDescriptor {
  private HandleRef swigCPtr;

  public CTiqIntegerDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqIntegerDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqIntegerDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under the lock and deletes with the integer-specific function only while this wrapper
  /// owns the object. It then passes to the base, which finds ownership cleared and just zeroes its
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqIntegerDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqIntegerDescriptor dibObject) {
  }

  public static CTiqIntegerDescriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqIntegerDescriptor ret = new CTiqIntegerDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Calls the single-argument native constructor, so the initial value is whatever native sets.
  /// </summary>
  public CTiqIntegerDescriptor(ushort type) : this(ModulePINVOKE.new_CTiqIntegerDescriptor__SWIG_0(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload also sets the value. The suffixes select distinct native constructors, so
  /// swapping them changes which one runs.
  /// </summary>
  public CTiqIntegerDescriptor(ushort type, long value) : this(ModulePINVOKE.new_CTiqIntegerDescriptor__SWIG_1(type, value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetValue() {
    long ret = ModulePINVOKE.CTiqIntegerDescriptor_GetValue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqIntegerDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller passes the expected length as a ushort, which caps it at 65535; native reads
  /// through the reader's pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqIntegerDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqIntegerDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native gives null instead of a CString.
  /// </summary>
  public override CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTiqIntegerDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
