/*
 * Wraps a native memory data reference in a managed class that holds its pointer and, when it owns
 * that pointer, deletes the native object on dispose. Instances come from three routes: the
 * pointer constructor, Upcast from any CObject, and the static Create overloads. Create lets
 * native code write a new object's pointer into a zeroed unmanaged slot, then wraps whatever ends
 * up there. After each call, a pending-exception check rethrows any error raised on the native
 * side.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMemoryDataReference : CDataReference {
  /// <summary>
  /// Hides the base field with this type's own pointer, while the base constructor receives the
  /// pointer returned by CMemoryDataReference_SWIGUpcast.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CMemoryDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMemoryDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMemoryDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the native delete and the handle is zeroed after it, so a second
    // call skips the delete; base.Dispose still runs every time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMemoryDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMemoryDataReference dibObject) {
  }

  public static CMemoryDataReference Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // The object is acquired before it is wrapped with ownership set, so the new wrapper holds its
    // own claim, and its Dispose hands that claim to the native delete.
    dibObject.Acquire();
    CMemoryDataReference cObject = new CMemoryDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref cObject);
    return cObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }


  public static Result Create(CVideoProperties properties, CByteArray buffer, out CMemoryDataReference reference) {
    IntPtr ptrref = Marshal.AllocHGlobal(8);
   HandleRef reference_ = new HandleRef(ptrref, ptrref);
    // The slot starts at zero, so if the native call writes nothing or throws, the finally block
    // sets reference to null.
    Marshal.WriteIntPtr(ptrref, IntPtr.Zero);
    Result returnValue;
    try {
      returnValue = new Result(ModulePINVOKE.CMemoryDataReference_Create__SWIG_0(CVideoProperties.getCPtr(properties), CByteArray.getCPtr(buffer), reference_), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // This runs even when the pending exception is rethrown, so the unmanaged slot is freed and
      // the out parameter is assigned on every path.
      IntPtr ptr = Marshal.ReadIntPtr(ptrref);
      Marshal.FreeHGlobal(ptrref);
      if(ptr == IntPtr.Zero)
      {
        reference = null;
      }
      else
      {
        reference = new CMemoryDataReference(ptr, true);
        AutoUpcast(ref reference);
      }
    }
    return returnValue;
  }

  public static Result Create(CVideoProperties properties, CByteArray buffer, int length, out CMemoryDataReference reference) {
    IntPtr ptrref = Marshal.AllocHGlobal(8);
   HandleRef reference_ = new HandleRef(ptrref, ptrref);
    Marshal.WriteIntPtr(ptrref, IntPtr.Zero);
    Result returnValue;
    try {
      returnValue = new Result(ModulePINVOKE.CMemoryDataReference_Create__SWIG_1(CVideoProperties.getCPtr(properties), CByteArray.getCPtr(buffer), length, reference_), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(ptrref);
      Marshal.FreeHGlobal(ptrref);
      if(ptr == IntPtr.Zero)
      {
        reference = null;
      }
      else
      {
        reference = new CMemoryDataReference(ptr, true);
        AutoUpcast(ref reference);
      }
    }
    return returnValue;
  }

  public override bool IsType(uint type) {
    bool returnValue = ModulePINVOKE.CMemoryDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return returnValue;
  }

  public readonly static uint Type = ModulePINVOKE.CMemoryDataReference_Type_get();
}

}
