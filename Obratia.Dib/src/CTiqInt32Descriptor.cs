/*
 * Wraps a native descriptor holding a 32-bit signed value, with a caller-chosen type code fixed at
 * construction. Length, read, write and text calls go to Int32-specific native functions instead
 * of the CTiqDescriptor ones. Ownership, Acquire and Release, and type queries are inherited.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqInt32Descriptor : CTiqDescriptor {
  private HandleRef swigCPtr;

  public CTiqInt32Descriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqInt32Descriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqInt32Descriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the Int32 native function and clears ownership before calling the base, which
  /// then only zeroes its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqInt32Descriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqInt32Descriptor dibObject) {
  }

  public static CTiqInt32Descriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqInt32Descriptor ret = new CTiqInt32Descriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Passes the type and value to native. The pointer is owned from the start, so if a pending
  /// exception is thrown here the finalizer still releases it.
  /// </summary>
  public CTiqInt32Descriptor(ushort type, int value) : this(ModulePINVOKE.new_CTiqInt32Descriptor__SWIG_1(type, value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the value from native on each call; nothing is cached on the managed side.
  /// </summary>
  public int GetValue() {
    int ret = ModulePINVOKE.CTiqInt32Descriptor_GetValue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual dispatch sends CTiqDescriptor-typed callers here, so the length comes from the Int32
  /// native function.
  /// </summary>
  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqInt32Descriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqInt32Descriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqInt32Descriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base's hiding ToString, so a CTiqDescriptor reference to this object reaches it;
  /// a zero pointer yields null.
  /// </summary>
  public override CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTiqInt32Descriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
