/*
 * Wraps a native properties object, exposing its broadcast document and wave broadcast extension
 * to managed code through ModulePINVOKE calls. Methods pass the stored native pointer, and the
 * value-returning and setter calls rethrow any pending native exception. A returned non-zero
 * pointer becomes a new owning wrapper; zero becomes null. Dispose deletes the native object only
 * when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CBwfProperties_SWIGUpcast, while swigCPtr
  /// keeps the unconverted one for this class's own calls.
  /// </summary>
  public CBwfProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CBwfProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so native calls receive a null pointer instead of
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(CBwfProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared and the handle zeroed, so a second Dispose skips the delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CBwfProperties dibObject) {

  }

  public static CBwfProperties Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire precedes wrapping with ownership set, pairing it with the new wrapper's eventual
    // delete.
    dibObject.Acquire();
    CBwfProperties dibObjectCasted = new CBwfProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObjectCasted);
    return dibObjectCasted;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CBwfProperties(CWaveBroadcastExtension bext) : this(ModulePINVOKE.new_CBwfProperties(CWaveBroadcastExtension.getCPtr(bext)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CWaveBroadcastExtension GetWaveBroadcastExtension() {
    IntPtr _swigOut = ModulePINVOKE.CBwfProperties_GetWaveBroadcastExtension(swigCPtr);
    // The wrapper takes ownership of the returned pointer.
    CWaveBroadcastExtension ret = (_swigOut == IntPtr.Zero) ? null : new CWaveBroadcastExtension(_swigOut, true);
    CWaveBroadcastExtension.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CBwfDocument GetBroadcastDocument() {
    IntPtr _swigOut = ModulePINVOKE.CBwfProperties_GetBroadcastDocument(swigCPtr);
    CBwfDocument ret = (_swigOut == IntPtr.Zero) ? null : new CBwfDocument(_swigOut, true);
    CBwfDocument.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBroadcastDocument(CBwfDocument document) {
    // A null document is passed as a zero pointer through getCPtr.
    ModulePINVOKE.CBwfProperties_SetBroadcastDocument(swigCPtr, CBwfDocument.getCPtr(document));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CBwfProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code when the class is first initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CBwfProperties_Type_get();
}

}
