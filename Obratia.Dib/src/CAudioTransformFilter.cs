/*
 * Wraps a concrete native audio transform filter created from a uint type. Begin, End and Flush
 * are overridden to call this class's own native entry points, while the remaining filter
 * operations are inherited from CAudioTransformFilterInherit. Begin and End return an owned Result
 * wrapper, and every call rethrows a pending native error.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioTransformFilter : CAudioTransformFilterInherit {
  private HandleRef swigCPtr;

  /// <summary>
  /// Each level of the hierarchy keeps its own handle; the base receives the pointer converted by
  /// CAudioTransformFilter_SWIGUpcast.
  /// </summary>
  public CAudioTransformFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioTransformFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioTransformFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioTransformFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAudioTransformFilter dibObject) {
  }

  /// <summary>
  /// Acquire runs before the pointer is wrapped with cMemoryOwn true, so the returned filter
  /// deletes its own native reference on Dispose; a null argument returns null without touching
  /// native code.
  /// </summary>
  new public static CAudioTransformFilter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAudioTransformFilter ret = new CAudioTransformFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties {
    get { return Module.DebugProperties.Create(this);}
  }

  public CAudioTransformFilter(uint type) : this(ModulePINVOKE.new_CAudioTransformFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAudioTransformFilter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAudioTransformFilter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Flush() {
    ModulePINVOKE.CAudioTransformFilter_Flush(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
