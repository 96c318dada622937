/*
 * Wraps a native container writer inventory object, keeping its own native handle alongside the
 * upcast handle held by the base wrapper. Instances come from the parameterless constructor or
 * from Upcast of any CObject. Disposal deletes the native object only while this wrapper owns it,
 * then hands off to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CContainerWriterInventory : CContainerWriterInventoryInherit {
  private HandleRef swigCPtr;

  public CContainerWriterInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerWriterInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns C++ this pointer of wrapped object
  /// </summary>
  /// <param name="obj"></param>
  /// <returns></returns>
  public static HandleRef getCPtr(CContainerWriterInventory obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }
    return new HandleRef(obj, IntPtr.Zero);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before base.Dispose runs, because the base throws
        // MethodAccessException whenever it still sees ownership together with a live handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerWriterInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CContainerWriterInventory dibObject) {
  }

  public static CContainerWriterInventory Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    // Acquire runs on the source first, then the pointer from GetInterfaceCPtr is wrapped with
    // ownership set, so disposing the result issues the native delete.
    CContainerWriterInventory ret = new CContainerWriterInventory(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static CContainerWriter Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainerWriterInventory_Create(type);
    CContainerWriter ret = (cPtr == IntPtr.Zero) ? null : new CContainerWriter(cPtr, true);
    CContainerWriter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CContainerWriterInventory() : this(ModulePINVOKE.new_CContainerWriterInventory(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
