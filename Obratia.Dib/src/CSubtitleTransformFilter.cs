/*
 * Thin managed wrapper that creates and owns a native subtitle transform filter of a given type.
 * It keeps its own native handle next to the upcast handle held by its base, and deletes the
 * native filter at most once under a lock. Unlike the other subtitle wrappers, it reads no Type
 * identifier from native code.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleTransformFilter : CSubtitleTransformFilterInherit {
  private HandleRef swigCPtr;

  public CSubtitleTransformFilter(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleTransformFilter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleTransformFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before the delete and resets the handle, so a second call skips the delete
  /// but still reaches base disposal.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleTransformFilter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    public static void AutoUpcast(ref CSubtitleTransformFilter dibObject)
    {
    }

    public static CSubtitleTransformFilter Upcast(CObject dibObject)
    {
      if (dibObject == null)
      {
        return null;
      }
      else
      {
        dibObject.Acquire();
        CSubtitleTransformFilter ret = new CSubtitleTransformFilter(dibObject.GetInterfaceCPtr().Handle, true);
        AutoUpcast(ref ret);
        return ret;
      }
    }

  public object DebugProperties { get {
      return Module.DebugProperties.Create(this);
    } }

  /// <summary>
  /// The type value is passed unchanged to native construction, and the new filter is always owned
  /// by this wrapper.
  /// </summary>
  public CSubtitleTransformFilter(uint type) : this(ModulePINVOKE.new_CSubtitleTransformFilter(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
