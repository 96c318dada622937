/*
 * Wraps a native fan-in converter as a subclass of CAudioFanInFilter, keeping its own pointer
 * beside the upcast one given to the base. Dispose deletes through that pointer when the object is
 * owned, then calls the base Dispose under the same lock. Upcast wraps any CObject's interface
 * pointer as an owning converter after acquiring a reference.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioFanInConverter : CAudioFanInFilter {
  private HandleRef swigCPtr;

  public CAudioFanInConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFanInConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanInConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // swigCMemOwn is cleared before base.Dispose, so the base classes skip their own native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioFanInConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Leaves the reference unchanged; it is called after wrapping here and in
  /// CAudioFanInConverterInventory.CreateInstance.
  /// </summary>
  public static void AutoUpcast(ref CAudioFanInConverter dibObject) {
  }

  public static CAudioFanInConverter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The reference is acquired before the owning wrapper is made; no check is made that the
    // object really is a converter.
    dibObject.Acquire();
    CAudioFanInConverter ret = new CAudioFanInConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

}

}
