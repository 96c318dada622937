/*
 * Wraps a native package inventory object, keeping its own raw pointer while the base stores the
 * pointer produced by the upcast call. Instances come from the parameterless constructor or from
 * Upcast over any CObject; the static Create returns a new CPackage instead. Disposal deletes the
 * native object only if this wrapper owns it, then lets the base clear its own handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPackageInventory : CPackageInventoryInherit {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the ownership flag, while this class keeps the raw
  /// pointer for the native delete.
  /// </summary>
  public CPackageInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the base call means the base step only zeroes its handle and
          // never takes its owning branch.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CPackageInventory dibObject) {
  }

  /// <summary>
  /// Acquires the source, then wraps its interface pointer as an owning wrapper; null in gives null
  /// out.
  /// </summary>
  public new static CPackageInventory Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CPackageInventory result = new CPackageInventory(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public new object DebugProperties {
    get{
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static CPackage Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CPackageInventory_Create(type);
    // A zero pointer from the native call maps to null; any other pointer becomes an owning
    // CPackage.
    CPackage ret = (cPtr == IntPtr.Zero) ? null : new CPackage(cPtr, true);
    CPackage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public CPackageInventory() : this(ModulePINVOKE.new_CPackageInventory(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

}

}
