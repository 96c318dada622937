/*
 * Wraps a native container data reference built from a sample value and a length, and lets the
 * sample be read back. Upcast turns any CObject into this wrapper over the object's interface
 * pointer. Dispose deletes the native object only if this wrapper owns it, then disposes the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSampleContainerDataReference : CContainerDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, and the raw pointer is kept here for this class's own native
  /// calls.
  /// </summary>
  public CSampleContainerDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSampleContainerDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSampleContainerDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSampleContainerDataReference() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete, and the handle is zeroed afterwards, so repeat calls
  /// from code or the finalizer do nothing natively.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSampleContainerDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static new void AutoUpcast(ref CSampleContainerDataReference dibObject) {
    }

  /// <summary>
  /// Null gives null. Otherwise the object is acquired, and a new wrapper with ownership true is
  /// built over its interface pointer, so the new wrapper's lifetime is separate from the
  /// argument's.
  /// </summary>
  public static new CSampleContainerDataReference Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSampleContainerDataReference dibNet = new CSampleContainerDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    CSampleContainerDataReference.AutoUpcast(ref dibNet);
    return dibNet;
  }

  /// <summary>
  /// This hides the base property and builds the debug view for this instance.
  /// </summary>
  public new object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); }}
  /// <summary>
  /// The new native object is owned by the wrapper and deleted on Dispose.
  /// </summary>
  public CSampleContainerDataReference(long sample, int length) : this(ModulePINVOKE.new_CSampleContainerDataReference(sample, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetSample() {
    long ret = ModulePINVOKE.CSampleContainerDataReference_GetSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code for type checks.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CSampleContainerDataReference_Type_get();
}

}
