/*
 * Wraps a native add-in board inventory object in a managed class. The base wrapper receives an
 * upcast pointer while this class keeps the derived one. Dispose deletes the derived object if
 * owned, then lets the base release its part. Create hands back a plain CAddInBoard wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAddInBoardInventory : CAddInBoardInventoryInherit {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CAddInBoardInventory_SWIGUpcast, so the base's
  /// handle and this swigCPtr may differ.
  /// </summary>
  public CAddInBoardInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAddInBoardInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAddInBoardInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAddInBoardInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs inside the same lock, after this level's handle has been cleared.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAddInBoardInventory dibObject) {
  }

  public static CAddInBoardInventory Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CAddInBoardInventory adibObject = new CAddInBoardInventory(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref adibObject);
    return adibObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static CAddInBoard Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAddInBoardInventory_Create(type);
    CAddInBoard ret = (cPtr == IntPtr.Zero) ? null : new CAddInBoard(cPtr, true);
    CAddInBoard.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native inventory and owns it.
  /// </summary>
  public CAddInBoardInventory() : this(ModulePINVOKE.new_CAddInBoardInventory(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
