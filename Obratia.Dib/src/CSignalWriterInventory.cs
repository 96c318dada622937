/*
 * Managed face of a native inventory of signal writers. Its static Create asks the native side for
 * a writer of a given uint type and returns it as an owning CSignalWriter. The factory lookup,
 * registry and reference-count members come from CSignalWriterInventoryInherit. The default
 * constructor creates a native inventory that this wrapper owns.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSignalWriterInventory : CSignalWriterInventoryInherit {
  private HandleRef swigCPtr;

  public CSignalWriterInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSignalWriterInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSignalWriterInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the shared ownership flag before base.Dispose means the base class, which throws when
  /// it still owns the object, sees false and only zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSignalWriterInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSignalWriterInventory dibObject) {
  }

  public static CSignalWriterInventory Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSignalWriterInventory result = new CSignalWriterInventory(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Returns a CSignalWriter rather than an inventory; a zero pointer gives null.
  /// </summary>
  public static CSignalWriter Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSignalWriterInventory_Create(type);
    CSignalWriter ret = (cPtr == IntPtr.Zero) ? null : new CSignalWriter(cPtr, true);
    CSignalWriter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native inventory owned by this wrapper.
  /// </summary>
  public CSignalWriterInventory() : this(ModulePINVOKE.new_CSignalWriterInventory(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
