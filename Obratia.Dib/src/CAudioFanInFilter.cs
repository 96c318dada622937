/*
 * Wraps a native fan-in filter and serves as the base of CAudioFanInAnalyzer and
 * CAudioFanInConverter. Each constructor passes the pointer through CAudioFanInFilter_SWIGUpcast
 * to CAudioFanInFilterInherit and keeps the original for its own native delete. Subclasses clear
 * swigCMemOwn before calling this Dispose, so each native object is deleted once, by the most
 * derived wrapper that owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioFanInFilter : CAudioFanInFilterInherit {
  private HandleRef swigCPtr;

  public CAudioFanInFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioFanInFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioFanInFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A subclass Dispose leaves swigCMemOwn false, so here only the pointer is zeroed before
      // control passes to the base.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioFanInFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAudioFanInFilter dibObject) {
  }

  /// <summary>
  /// The reference is acquired before wrapping with ownership; the interface pointer is wrapped
  /// without a type check.
  /// </summary>
  public static CAudioFanInFilter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAudioFanInFilter ret = new CAudioFanInFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a native filter for the given type code and owns it; any exception queued by the
  /// native constructor is rethrown.
  /// </summary>
  public CAudioFanInFilter(uint type) : this(ModulePINVOKE.new_CAudioFanInFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
