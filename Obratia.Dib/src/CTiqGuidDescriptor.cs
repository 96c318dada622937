/*
 * Wraps a native descriptor that carries a GUID, overriding the base length, read, write and text
 * calls with GUID-specific native entry points. It is the base for CTiqEncoderGuidDescriptor, so
 * its Dispose can run in the middle of a three-level chain. In that chain the most derived class
 * deletes and clears ownership, and this level and CTiqDescriptor then only drop their handles.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqGuidDescriptor : CTiqDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// Each level stores the pointer in its own type; the upcast call converts it for CTiqDescriptor.
  /// </summary>
  public CTiqGuidDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqGuidDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqGuidDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqGuidDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqGuidDescriptor dibObject) {
  }

  public static CTiqGuidDescriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqGuidDescriptor ret = new CTiqGuidDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The caller supplies the descriptor type code; Guid is the wrapper type exposing getCPtr, and
  /// its native pointer is what gets passed.
  /// </summary>
  public CTiqGuidDescriptor(ushort type, Guid identifier) : this(ModulePINVOKE.new_CTiqGuidDescriptor__SWIG_1(type, Guid.getCPtr(identifier)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new Guid wrapper that owns the pointer native returns; unlike ToString, there is no
  /// null check on that pointer here.
  /// </summary>
  public Guid GetValue() {
    Guid ret = new Guid(ModulePINVOKE.CTiqGuidDescriptor_GetValue(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqGuidDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is a ushort, so a value above 65535 cannot be passed. The outcome comes back as an
  /// owning Result rather than an exception, unless native set a pending exception.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Result ret = new Result(ModulePINVOKE.CTiqGuidDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CTiqGuidDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTiqGuidDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
