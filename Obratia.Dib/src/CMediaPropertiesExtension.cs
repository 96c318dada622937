/*
 * Wraps a native media properties extension in a managed class derived from CPropertiesExtension.
 * The base class receives the pointer after it is converted by
 * CMediaPropertiesExtension_SWIGUpcast, while this class keeps the raw pointer for its own native
 * calls. Upcast takes a reference on another CObject and wraps its interface pointer. AutoUpcast
 * then swaps in a CMpeg4SampleDescriptionProperties wrapper when the native type matches.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMediaPropertiesExtension : CPropertiesExtension {
  private HandleRef swigCPtr;

  public CMediaPropertiesExtension(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMediaPropertiesExtension_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaPropertiesExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base class. It is cleared before the native delete, so
        // a repeated Dispose cannot delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaPropertiesExtension(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  public static CMediaPropertiesExtension Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs first because the new wrapper is created owning the pointer, and its Dispose
    // calls the native delete.
    dibObject.Acquire();
    CMediaPropertiesExtension result = new CMediaPropertiesExtension(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public Object DebugProperties {
    get {
      return Dib.Module.DebugProperties.Create(this);
    }
  }

  public static void AutoUpcast(ref CMediaPropertiesExtension dibObject) {
    if (dibObject == null)
      return;
    CMediaPropertiesExtension downcastObject = dibObject;
    IntPtr dibObject_ptr = CMediaPropertiesExtension.getCPtr(downcastObject).Handle;
    // Only this one subtype is checked; any other type is returned unchanged. On a match, the same
    // pointer gets an extra reference for the new owning wrapper, and disposing the old wrapper
    // gives up its own reference.
    if (dibObject.GetCObjectType() == CMpeg4SampleDescriptionProperties.Type) { downcastObject.Acquire(); dibObject = new CMpeg4SampleDescriptionProperties(dibObject_ptr, true); downcastObject.Dispose(); }
  }
}

}
