/*
 * Wraps a native encoder GUID descriptor as a specialization of CTiqGuidDescriptor. It adds only
 * construction from a value, its own delete, and a static Type code read once from native when the
 * class initializes.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqEncoderGuidDescriptor : CTiqGuidDescriptor {
  private HandleRef swigCPtr;

  public CTiqEncoderGuidDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqEncoderGuidDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqEncoderGuidDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes with this class's own native function and clears ownership first, so the
  /// CTiqGuidDescriptor and CTiqDescriptor Dispose calls that follow only zero their handles.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqEncoderGuidDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqEncoderGuidDescriptor dibObject) {
  }

  public static CTiqEncoderGuidDescriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqEncoderGuidDescriptor ret = new CTiqEncoderGuidDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Guid here is not System.Guid but a wrapper type exposing getCPtr, whose native pointer is
  /// passed; the caller supplies no type code.
  /// </summary>
  public CTiqEncoderGuidDescriptor(Guid value) : this(ModulePINVOKE.new_CTiqEncoderGuidDescriptor__SWIG_1(Guid.getCPtr(value)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static byte Type = ModulePINVOKE.CTiqEncoderGuidDescriptor_Type_get();
}

}
