/*
 * Wraps a native caption service event, derived from CCaptionServiceEvent, that carries a frame,
 * an event type, a service number and a length. It keeps its own native pointer alongside the
 * base's upcast one and disposes its part before the base part. Upcast can produce it from any
 * CObject.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class C708ServiceEvent : CCaptionServiceEvent {
  private HandleRef swigCPtr;

  public C708ServiceEvent(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.C708ServiceEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(C708ServiceEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_C708ServiceEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref C708ServiceEvent dibObject) {
  }

  /// <summary>
  /// A null argument returns null. The owning wrapper made here will delete the native object on
  /// disposal, so Acquire is called on the source first, and the interface pointer is used as is.
  /// </summary>
  public static C708ServiceEvent Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    C708ServiceEvent object_ = new C708ServiceEvent(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref object_);
    return object_;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Read once from the native side when the class is first initialised, not per instance.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.C708ServiceEvent_Type_get();
  public C708ServiceEvent(long frame, int eventType, int service, int length) : this(ModulePINVOKE.new_C708ServiceEvent(frame, eventType, service, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetFrame() {
    long ret = ModulePINVOKE.C708ServiceEvent_GetFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetService() {
    int ret = ModulePINVOKE.C708ServiceEvent_GetService(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.C708ServiceEvent_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getCPtr turns a null properties argument into a zero handle. The returned Result owns its
  /// native value, so disposing it frees that value.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.C708ServiceEvent_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
