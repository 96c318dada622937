/*
 * Wraps a native interlaced pixel buffer reference as a CPixelBufferDataReference. The constructor
 * gives the base class a pointer converted by CInterlacedPixelBufferDataReference_SWIGUpcast and
 * keeps the original pointer here, so each level holds its own handle to one native object.
 * Dispose deletes through the derived call, then lets the base clean up; Upcast builds an owning
 * wrapper from any CObject.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CInterlacedPixelBufferDataReference : CPixelBufferDataReference {
  private HandleRef swigCPtr;

  public CInterlacedPixelBufferDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CInterlacedPixelBufferDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CInterlacedPixelBufferDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is shared with the base and is cleared before the derived delete, so it is already
  /// false when base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CInterlacedPixelBufferDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CInterlacedPixelBufferDataReference dibObject) {
  }

  /// <summary>
  /// Null gives null. Acquire comes before wrapping the interface pointer with ownership true, so
  /// the new owner has its own reference.
  /// </summary>
  public static CInterlacedPixelBufferDataReference Upcast(CObject dibObject) {
    if(dibObject == null) return null;
    dibObject.Acquire();
    CInterlacedPixelBufferDataReference ret = new CInterlacedPixelBufferDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
        return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static readonly uint Type = ModulePINVOKE.CInterlacedPixelBufferDataReference_Type_get();
  /// <summary>
  /// The size comes from an Area32 here and from width and height in the next overload; both take
  /// ownership of the new native object.
  /// </summary>
  public CInterlacedPixelBufferDataReference(CByteArray buffer, Area32 size, int stride, int order) : this(ModulePINVOKE.new_CInterlacedPixelBufferDataReference__SWIG_0(CByteArray.getCPtr(buffer), Area32.getCPtr(size), stride, order), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CInterlacedPixelBufferDataReference(CByteArray buffer, int width, int height, int stride, int order) : this(ModulePINVOKE.new_CInterlacedPixelBufferDataReference__SWIG_1(CByteArray.getCPtr(buffer), width, height, stride, order), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFieldOrder() {
    int ret = ModulePINVOKE.CInterlacedPixelBufferDataReference_GetFieldOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CInterlacedPixelBufferDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CInterlacedPixelBufferDataReference_GetData(swigCPtr);
    return ret;
  }

}
}
