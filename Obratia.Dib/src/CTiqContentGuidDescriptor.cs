/*
 * Wraps a native descriptor holding a content GUID, created empty or from the namespace's Guid
 * wrapper. Ownership, upcasting, disposal and pending-exception handling follow the other
 * descriptor wrappers.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTiqContentGuidDescriptor : CTiqGuidDescriptor {
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CTiqContentGuidDescriptor_SWIGUpcast; this class
  /// keeps the unconverted one.
  /// </summary>
  public CTiqContentGuidDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqContentGuidDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CTiqContentGuidDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock and zero-handle check make repeat calls skip the delete; ownership is cleared
    // before base.Dispose runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqContentGuidDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CTiqContentGuidDescriptor dibObject) {
  }

  static public CTiqContentGuidDescriptor Upcast(CObject dibObject) {
    if(dibObject == null) {
      return null;
    }

    // The source is acquired before the owning wrapper is built, because that wrapper deletes the
    // pointer on Dispose.
    dibObject.Acquire();
    CTiqContentGuidDescriptor ret = new CTiqContentGuidDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    CTiqContentGuidDescriptor.AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Type code read once from native code at class initialisation.
  /// </summary>
  public readonly static byte Type = ModulePINVOKE.CTiqContentGuidDescriptor_Type_get();
  public CTiqContentGuidDescriptor() : this(ModulePINVOKE.new_CTiqContentGuidDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Guid here binds to the Obratia.Dib wrapper, not System.Guid. Types in the enclosing namespace
  /// are found before those from using directives, which is why getCPtr resolves.
  /// </summary>
  public CTiqContentGuidDescriptor(Guid value) : this(ModulePINVOKE.new_CTiqContentGuidDescriptor__SWIG_1(Guid.getCPtr(value)), true) {
    // Rethrows an error raised by the native constructor, after the owning wrapper has already
    // been set up.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
