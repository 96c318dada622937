/*
 * Wraps a native encoder name descriptor under CTiqStringDescriptor. It adds construction from a
 * managed string, its own delete, and a static Type code read from native once at class
 * initialization.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqEncoderNameDescriptor : CTiqStringDescriptor {
  private HandleRef swigCPtr;

  public CTiqEncoderNameDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqEncoderNameDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqEncoderNameDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqEncoderNameDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqEncoderNameDescriptor dibObject) {
  }

  /// <summary>
  /// Wraps the source's interface pointer after Acquire and treats it as this type; this code does
  /// not check the native descriptor type.
  /// </summary>
  public static CTiqEncoderNameDescriptor Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    dibObject.Acquire();
    CTiqEncoderNameDescriptor ret = new CTiqEncoderNameDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The managed string is handed straight to the native constructor. A native failure is rethrown
  /// here after the wrapper already owns the returned pointer.
  /// </summary>
  public CTiqEncoderNameDescriptor(string value) : this(ModulePINVOKE.new_CTiqEncoderNameDescriptor__SWIG_1(value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static byte Type = ModulePINVOKE.CTiqEncoderNameDescriptor_Type_get();
}

}
