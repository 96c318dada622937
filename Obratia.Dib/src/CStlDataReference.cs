/*
 * Wraps a native data reference built from a cumulative subtitle and exposes its length and data
 * pointer to managed code through P/Invoke calls on a stored handle. The base wrapper gets the
 * upcast pointer, while this type keeps the derived pointer for its own calls. Dispose deletes the
 * native object only when this wrapper owns it. Most calls rethrow any pending native exception
 * after returning.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStlDataReference : CMemoryDataReference {
  /// <summary>
  /// The derived pointer for this type's native calls; the base class holds the upcast pointer
  /// separately.
  /// </summary>
  internal new HandleRef swigCPtr;

  public CStlDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CStlDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CStlDataReference obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting, so a second Dispose cannot delete twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CStlDataReference dibObject) {
  }

  public static new CStlDataReference Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
	// The object is acquired before the new wrapper is created as owner of its interface pointer.
	CStlDataReference retVal = new CStlDataReference(dibObject.GetInterfaceCPtr().Handle, true);
	AutoUpcast(ref retVal);
	return retVal;
  }

  public new object DebugProperties { get {
    return Obratia.Dib.Module.DebugProperties.Create( this );
  }}

  public CStlDataReference(CStlCumulativeSubtitle subtitle) : this(ModulePINVOKE.new_CStlDataReference(CStlCumulativeSubtitle.getCPtr(subtitle)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CStlCumulativeSubtitle GetCumulativeSubtitle() {
    IntPtr cPtr = ModulePINVOKE.CStlDataReference_GetCumulativeSubtitle(swigCPtr);
    // A zero pointer becomes null; otherwise the returned wrapper owns the native subtitle.
    CStlCumulativeSubtitle ret = (cPtr == IntPtr.Zero) ? null : new CStlCumulativeSubtitle(cPtr, true);
    CStlCumulativeSubtitle.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CStlDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CStlDataReference_GetData(swigCPtr);
    return ret;
  }

  public static readonly uint Type = ModulePINVOKE.CStlDataReference_Type_get();
}

}
