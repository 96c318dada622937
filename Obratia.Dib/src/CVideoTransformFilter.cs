/*
 * Wraps a native video transform filter created from a uint type code. It overrides the Begin, End
 * and Flush steps of CVideoTransformFilterInherit and routes them to this class's own native entry
 * points. As in its base, the constructor passes an upcast pointer to the base class and keeps the
 * raw pointer for its own calls. Dispose deletes the native filter only when this wrapper owns it.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CVideoTransformFilter : CVideoTransformFilterInherit {
  private HandleRef swigCPtr;

  public CVideoTransformFilter(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVideoTransformFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CVideoTransformFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCPtr here is separate from the base wrapper's, but swigCMemOwn is inherited and shared.
  /// Clearing it before the native delete keeps CVideoTransformFilterInherit.Dispose, which throws
  /// for an owned object, from throwing when base.Dispose runs next.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVideoTransformFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CVideoTransformFilter dibObject)
  {
  }

  public static CVideoTransformFilter Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    dibObject.Acquire();
    CVideoTransformFilter upcastedObject = new CVideoTransformFilter(dibObject.GetInterfaceCPtr().Handle, true);
    CVideoTransformFilter.AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties
  {
    get
    {
        return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// type is forwarded as is to the native constructor, and this wrapper owns the filter it
  /// returns.
  /// </summary>
  public CVideoTransformFilter(uint type) : this(ModulePINVOKE.new_CVideoTransformFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CVideoTransformFilter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CVideoTransformFilter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, but a pending native exception is still rethrown after the call.
  /// </summary>
  public override void Flush() {
    ModulePINVOKE.CVideoTransformFilter_Flush(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
