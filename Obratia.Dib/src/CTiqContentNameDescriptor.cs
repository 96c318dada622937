/*
 * Wraps a native string descriptor for a content name, created empty or from a managed string. It
 * otherwise follows the same ownership, upcast and disposal rules as the other descriptor
 * wrappers.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqContentNameDescriptor : CTiqStringDescriptor {
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base gets the converted pointer, while swigCPtr here keeps the one passed in.
  /// </summary>
  public CTiqContentNameDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqContentNameDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CTiqContentNameDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native name descriptor only while owned, zeroes the handle so later calls skip the
  /// delete, then disposes the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqContentNameDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CTiqContentNameDescriptor dibObject) {
  }

  static public CTiqContentNameDescriptor Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }

    // Acquire runs first because the new wrapper owns and later deletes the interface pointer.
    dibObject.Acquire();
    CTiqContentNameDescriptor ret = new CTiqContentNameDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    CTiqContentNameDescriptor.AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public readonly static byte Type = ModulePINVOKE.CTiqContentNameDescriptor_Type_get();
  public CTiqContentNameDescriptor() : this(ModulePINVOKE.new_CTiqContentNameDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The managed string is passed straight to the native constructor, and this wrapper owns the
  /// resulting object.
  /// </summary>
  public CTiqContentNameDescriptor(string value) : this(ModulePINVOKE.new_CTiqContentNameDescriptor__SWIG_1(value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
