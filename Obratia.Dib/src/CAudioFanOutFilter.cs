/*
 * Concrete fan-out audio filter wrapper that can create a native filter from a type code or wrap
 * an existing pointer. When it owns the native object it deletes it through ModulePINVOKE on
 * Dispose. Its sample and media methods come from CAudioFanOutFilterInherit.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAudioFanOutFilter : CAudioFanOutFilterInherit {
  private HandleRef swigCPtr;

  public CAudioFanOutFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFanOutFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanOutFilter obj) {
    if (obj != null)
      return obj.swigCPtr;
    return new HandleRef(null, IntPtr.Zero);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {

        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioFanOutFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  new public static void AutoUpcast(ref CAudioFanOutFilter dibObject) {
    // No conversion needed in this derived class.
  }

  public static CAudioFanOutFilter Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;


    dibObject.Acquire();
    // Acquire comes before wrapping, so the new owning wrapper does not take over the reference
    // held by the argument.
    CAudioFanOutFilter derived = new CAudioFanOutFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates the native filter first and chains to the pointer constructor with ownership. The
  /// pending-exception check runs only after the wrappers down the chain are built, so a failed
  /// creation throws from here.
  /// </summary>
  public CAudioFanOutFilter(uint type) : this(ModulePINVOKE.new_CAudioFanOutFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
