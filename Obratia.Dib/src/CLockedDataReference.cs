/*
 * Wraps a native locked view over another CDataReference, created with or without flags, and
 * exposes its length and a raw data address. The constructors and the length calls forward the
 * held handle to ModulePINVOKE and rethrow any exception the native side left pending. Dispose
 * frees the native object once, if this wrapper owns it, and then lets the base class clean up.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CLockedDataReference : CDataReference {
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer; this level keeps cPtr for its own native calls.
  /// </summary>
  public CLockedDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CLockedDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CLockedDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so neither a repeated Dispose nor the base
        // class, which reads the same flag, deletes the object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CLockedDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when this level's handle was already zero, so the base still disposes its
      // part.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CLockedDataReference dibObject) {
    ;
  }

  public static CLockedDataReference Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CLockedDataReference result = new CLockedDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties
  {
    get 
    {
      return Module.DebugProperties.Create(this);
    }
  }
  
  /// <summary>
  /// The source reference is passed by its handle and the flags unchanged; the one-argument
  /// overload below uses a separate native constructor.
  /// </summary>
  public CLockedDataReference(CDataReference reference, int flags) : this(ModulePINVOKE.new_CLockedDataReference__SWIG_0(CDataReference.getCPtr(reference), flags), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CLockedDataReference(CDataReference reference) : this(ModulePINVOKE.new_CLockedDataReference__SWIG_1(CDataReference.getCPtr(reference)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CLockedDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetLength(int length) {
    Result ret = new Result(ModulePINVOKE.CLockedDataReference_SetLength(swigCPtr, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native address unchanged; no managed wrapper takes ownership of the memory it
  /// points to.
  /// </summary>
  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CLockedDataReference_GetData(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Read from native code once, at class initialization; it hides CDataReference.Type.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CLockedDataReference_Type_get();
}

}
