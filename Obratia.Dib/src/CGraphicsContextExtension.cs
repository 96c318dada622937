/*
 * Wraps a native extension object bound to a graphics context, built on the media-properties
 * extension base. It is made from a CGraphicsContext, whose native pointer is handed to the native
 * constructor. GetContext returns a new owning wrapper for the context the extension holds, and
 * the descriptive representation comes from the native override as a CProperties object.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// CGraphicsContextExtension
/// </summary>
public class CGraphicsContextExtension : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  public CGraphicsContextExtension(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphicsContextExtension_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphicsContextExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Same release order as the other wrappers: this level's handle first, under the lock, then
      // the base's converted handle.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphicsContextExtension(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CGraphicsContextExtension dibObject) {
  }


  new public static CGraphicsContextExtension Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CGraphicsContextExtension dibObjectSub = new CGraphicsContextExtension(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObjectSub);
    return dibObjectSub;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }
  public static readonly uint Type = ModulePINVOKE.CGraphicsContextExtension_Type_get();
  /// <summary>
  /// A null context passes a zero pointer through getCPtr. Any error the native constructor queues
  /// is thrown only after the result has been wrapped as owner.
  /// </summary>
  public CGraphicsContextExtension(CGraphicsContext context) : this(ModulePINVOKE.new_CGraphicsContextExtension__SWIG_1(CGraphicsContext.getCPtr(context)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CGraphicsContext GetContext() {
    IntPtr cPtr = ModulePINVOKE.CGraphicsContextExtension_GetContext(swigCPtr);
    // Each call makes a separate owning wrapper, and each one runs the native delete on its own
    // when disposed.
    CGraphicsContext ret = (cPtr == IntPtr.Zero) ? null : new CGraphicsContext(cPtr, true);
    CGraphicsContext.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CProperties GetDescriptiveRepresentation() {
    // A zero pointer from the native side becomes null instead of an empty CProperties.
    IntPtr cPtr = ModulePINVOKE.CGraphicsContextExtension_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
