/*
 * Wraps a native container data reference in a managed object that holds its native pointer and
 * forwards construction, type checks and deletion to ModulePINVOKE. The base class receives the
 * pointer converted by CContainerDataReference_SWIGUpcast, while this class keeps the pointer it
 * was given in swigCPtr. Dispose deletes the native object only while this wrapper owns it, then
 * clears the handle and hands over to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{

public class CContainerDataReference : CStorageDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the converted pointer and this class keeps the unconverted one, so the two
  /// handles may hold different addresses for the same object.
  /// </summary>
  public CContainerDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainerDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The lock and the zero check make a second Dispose a no-op here, because the first call
      // leaves the handle zeroed.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so any later check of it
          // treats the native object as no longer owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


    /// <summary>
    /// Empty, so Upcast returns exactly the wrapper it built.
    /// </summary>
    public static void AutoUpcast( ref CContainerDataReference dibObject ) {
    }


    public static CContainerDataReference Upcast(CObject dibObject)	{
    if (dibObject==null)
      return null;

    // The new wrapper below claims ownership (true), so the source is acquired first and its own
    // hold stays in place.
    dibObject.Acquire();
    CContainerDataReference result = new CContainerDataReference (dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast( ref result );
    return result;
  }

    public object DebugProperties {
        get {
            return Obratia.Dib.Module.DebugProperties.Create(this);
        }
    }

  public CContainerDataReference(long position, int length) : this(ModulePINVOKE.new_CContainerDataReference__SWIG_1(position, length), true) {
    // A native failure is recorded as a pending exception and rethrown here, after the wrapper
    // already exists.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainerDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CContainerDataReference_Type_get();
}

}
