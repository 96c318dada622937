/*
 * Wraps a native fan-out converter and adds no sample or media methods of its own beyond its
 * filter base. When created with ownership it deletes the native object through ModulePINVOKE on
 * Dispose, and Upcast builds a new owning wrapper from any CObject.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAudioFanOutConverter : CAudioFanOutFilter {
  private HandleRef swigCPtr;

  public CAudioFanOutConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFanOutConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanOutConverter obj) {
    if (obj != null)
      return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {

        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioFanOutConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  new public static void AutoUpcast(ref CAudioFanOutConverter dibObject) {
    // No conversion needed in this derived class.
  }

  public static CAudioFanOutConverter Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;


    // Acquire is called before the new wrapper is created as owner, so the native object gains a
    // reference for it and the argument keeps its own.
    dibObject.Acquire();
    CAudioFanOutConverter derived = new CAudioFanOutConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
}

}
