/*
 * Wraps a native XML text node, holding its own native pointer next to the base node's, and
 * returns the node's text as a CString that the caller owns.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CXmlText : CXmlNode {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base node gets the pointer converted by CXmlText_SWIGUpcast, while swigCPtr keeps the
  /// original for CXmlText_GetText.
  /// </summary>
  public CXmlText(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CXmlText_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CXmlText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the handle after deletion makes a second Dispose skip the native delete; base.Dispose
  /// then handles the base node's pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXmlText(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CXmlText dibObject) {}

  /// <summary>
  /// AutoUpcast does nothing for this class, so the result is exactly the owning wrapper built
  /// after Acquire.
  /// </summary>
  public new static CXmlText Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CXmlText derivedObject = new CXmlText(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CString GetText() {
    // A zero pointer yields null; otherwise the CString owns its native string, and the
    // pending-exception check runs only after wrapping.
    IntPtr cPtr = ModulePINVOKE.CXmlText_GetText(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CXmlText_Type_get();
}

}
