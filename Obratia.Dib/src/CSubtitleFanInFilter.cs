/*
 * Wraps a native subtitle fan-in filter. A wrapper is built from an existing native pointer, from
 * a type code through the native constructor, or by Upcast from any CObject. Upcast first acquires
 * a reference on the source object, then wraps its interface pointer as owned. Dispose deletes the
 * native object only while this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleFanInFilter : CSubtitleFanInFilterInherit {
  private HandleRef swigCPtr;

  public CSubtitleFanInFilter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleFanInFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleFanInFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleFanInFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so Upcast returns the new filter wrapper unchanged.
  /// </summary>
  public static void AutoUpcast(ref CSubtitleFanInFilter dibObject) {
  }

  public static CSubtitleFanInFilter Upcast(CObject dibObject) {
    if(dibObject == null) {
        return null;
    }
    dibObject.Acquire();
    CSubtitleFanInFilter upcastDibObject = new CSubtitleFanInFilter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastDibObject);
    return upcastDibObject;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CSubtitleFanInFilter(uint type) : this(ModulePINVOKE.new_CSubtitleFanInFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
