/*
 * Wraps a native descriptor that carries a Guid, adding constructors, the upcast and disposal
 * chain, and its own type code to the CTiqGuidDescriptor wrapper. Access to the value itself comes
 * from the base class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqPictureGuidDescriptor : CTiqGuidDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the converted pointer; this class keeps the derived one.
  /// </summary>
  public CTiqPictureGuidDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqPictureGuidDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqPictureGuidDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared here, so base.Dispose finds it false.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqPictureGuidDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqPictureGuidDescriptor dibObject) {
    // Placeholder, as swig will generate AutoUpcast() calls for CObject constructors
  }

  public static CTiqPictureGuidDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquired first because the new wrapper owns the pointer.
    dibObject.Acquire();
    CTiqPictureGuidDescriptor dibReturnObject = new CTiqPictureGuidDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibReturnObject);
    return dibReturnObject;
  }

  public object DebugProperties {
    get {
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CTiqPictureGuidDescriptor() : this(ModulePINVOKE.new_CTiqPictureGuidDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Guid resolves to the Obratia.Dib type, not System.Guid, because members of the enclosing
  /// namespace win over the using directive. That is why getCPtr exists on it.
  /// </summary>
  public CTiqPictureGuidDescriptor(Guid value) : this(ModulePINVOKE.new_CTiqPictureGuidDescriptor__SWIG_1(Guid.getCPtr(value)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type code read once at class initialisation.
  /// </summary>
  public readonly static byte Type = ModulePINVOKE.CTiqPictureGuidDescriptor_Type_get();
}

}
