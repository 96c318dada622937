/*
 * Owning wrapper for a native subtitle fan-out filter. The uint constructor creates the native
 * object, and Upcast rewraps another CObject's interface pointer. Dispose deletes the native
 * object when this wrapper owns it, then hands off to CSubtitleFanOutFilterInherit.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleFanOutFilter : CSubtitleFanOutFilterInherit {
  private HandleRef swigCPtr;

  public CSubtitleFanOutFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleFanOutFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleFanOutFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Unlike the Inherit bases, this type can release its native object; ownership and the
          // handle are cleared, so a repeated Dispose does not delete again.
          ModulePINVOKE.delete_CSubtitleFanOutFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSubtitleFanOutFilter dibObject) {
  }

  public static CSubtitleFanOutFilter Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire runs before the interface pointer is wrapped with ownership set, because that
    // wrapper deletes the native object on Dispose.
    dibObject.Acquire();
    CSubtitleFanOutFilter derived = new  CSubtitleFanOutFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CSubtitleFanOutFilter(uint type) : this(ModulePINVOKE.new_CSubtitleFanOutFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
