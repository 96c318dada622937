/*
 * Wraps a native descriptor that is built from a double and read back as one, while deriving from
 * the CTiqInt32Descriptor wrapper. It adds constructors, GetDouble, the upcast and disposal chain,
 * and a type code. The base class holds the converted pointer and this class the derived one.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqPicturePsnrDescriptor : CTiqInt32Descriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted before the base constructor runs.
  /// </summary>
  public CTiqPicturePsnrDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqPicturePsnrDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTiqPicturePsnrDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared here, so base.Dispose finds it false.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqPicturePsnrDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqPicturePsnrDescriptor dibObject) {
    // Placeholder, as swig will generate AutoUpcast() calls for CObject constructors
  }

  public static CTiqPicturePsnrDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquired first because the new wrapper owns the pointer.
    dibObject.Acquire();
    CTiqPicturePsnrDescriptor dibReturnObject = new CTiqPicturePsnrDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibReturnObject);
    return dibReturnObject;
  }

  public object DebugProperties {
    get {
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CTiqPicturePsnrDescriptor() : this(ModulePINVOKE.new_CTiqPicturePsnrDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The double goes straight to native code, which decides how it is stored.
  /// </summary>
  public CTiqPicturePsnrDescriptor(double value) : this(ModulePINVOKE.new_CTiqPicturePsnrDescriptor__SWIG_1(value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public double GetDouble() {
    // Read back from native code rather than from a field of this wrapper.
    double ret = ModulePINVOKE.CTiqPicturePsnrDescriptor_GetDouble(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code read once at class initialisation.
  /// </summary>
  public readonly static byte Type = ModulePINVOKE.CTiqPicturePsnrDescriptor_Type_get();
}

}
