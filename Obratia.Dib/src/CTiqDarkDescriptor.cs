/*
 * Wraps a native dark descriptor as a CTiqDescriptor subclass. Every member forwards to a
 * ModulePINVOKE entry point using the pointer held here, and native errors are rethrown after each
 * call. Construction hands an upcast copy of the pointer to the base class, so both levels hold
 * handles to one native object. The base's ownership flag decides which level deletes it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqDarkDescriptor : CTiqDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to its own type by the upcast call, while this class keeps
  /// the raw pointer for its own entry points.
  /// </summary>
  public CTiqDarkDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqDarkDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqDarkDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the native delete, so the base Dispose that follows only zeroes
  /// its own handle and does not delete the object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqDarkDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqDarkDescriptor dibObject) {
  }

  public static CTiqDarkDescriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqDarkDescriptor ret = new CTiqDarkDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public CTiqDarkDescriptor(ushort type) : this(ModulePINVOKE.new_CTiqDarkDescriptor(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqDarkDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqDarkDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqDarkDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
