/*
 * Gives managed access to the native signal-reader inventory. A static Create returns a
 * CSignalReader for a numeric type, and the parameterless constructor allocates a native inventory
 * object that this wrapper owns. The inherited base holds the upcast handle and the static factory
 * operations.
 */
namespace Obratia.Dib {
 using System;
 using System.Runtime.InteropServices;

public class CSignalReaderInventory : CSignalReaderInventoryInherit {
  /// <summary>
  /// Handle to the object as a CSignalReaderInventory; the base stores the pointer converted by
  /// CSignalReaderInventory_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  public CSignalReaderInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSignalReaderInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignalReaderInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The shared flag is cleared before deleting, so the base Dispose that runs afterwards
          // finds it false and skips its owning branch.
          ModulePINVOKE.delete_CSignalReaderInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSignalReaderInventory dibObject) {
  }

  public static CSignalReaderInventory Upcast(CObject dibObject) {
    if (dibObject == null) {
        return null;
    }
    dibObject.Acquire();
    CSignalReaderInventory upcast = new CSignalReaderInventory(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public static CSignalReader Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSignalReaderInventory_Create(type);
    // The result is typed CSignalReader, not an inventory, and is null when native code returns a
    // zero pointer.
    CSignalReader ret = (cPtr == IntPtr.Zero) ? null : new CSignalReader(cPtr, true);
    CSignalReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSignalReaderInventory() : this(ModulePINVOKE.new_CSignalReaderInventory(), true) {
  // This check runs after both chained constructors have stored the new pointer, because a native
  // error can only be inspected once the call has returned.
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
