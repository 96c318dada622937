/*
 * Wraps a native container-reader inventory object and offers static entry points that return
 * container readers built from a numeric type or from a stream. The wrapper keeps its own native
 * pointer while the base class keeps the upcast pointer. Dispose deletes the native object and
 * then lets the base clear its own pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{ 

public class CContainerReaderInventory : CContainerReaderInventoryInherit {
  internal new HandleRef swigCPtr;

  public CContainerReaderInventory(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerReaderInventory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerReaderInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The order matters: swigCMemOwn is cleared before base.Dispose runs, and the base throws
  /// MethodAccessException when it still sees ownership, so with this order it only zeroes its
  /// pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerReaderInventory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CContainerReaderInventory dibObject) {
}
    static public new CContainerReaderInventory Upcast(CObject dibObject) {
    if( dibObject == null ) return null;
    // Acquire runs on the source first because the returned wrapper is created as owner, and its
    // Dispose calls the native delete.
    dibObject.Acquire();
    CContainerReaderInventory ret = new CContainerReaderInventory( dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  public object DebugProperties
{
 get { return Module.DebugProperties.Create(this); }
}

  static public CContainerReader Create(uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainerReaderInventory_Create__SWIG_0(type);
    // A zero pointer from native code becomes null; otherwise the reader owns the native object,
    // and a pending native exception is rethrown only after wrapping.
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public CContainerReader Create(CStream stream) {
    IntPtr cPtr = ModulePINVOKE.CContainerReaderInventory_Create__SWIG_1(CStream.getCPtr(stream));
    CContainerReader ret = (cPtr == IntPtr.Zero) ? null : new CContainerReader(cPtr, true);
    CContainerReader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CContainerReaderInventory() : this(ModulePINVOKE.new_CContainerReaderInventory(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
