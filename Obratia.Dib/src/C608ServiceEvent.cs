/*
 * Wraps a native caption service event, built on CCaptionServiceEvent, that records a frame, an
 * event type, a channel and a length. The base receives an upcast pointer while this class keeps
 * its own, and disposal frees through the derived pointer before handing control to the base.
 * Upcast turns a CObject into an owning wrapper over its interface pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class C608ServiceEvent : CCaptionServiceEvent {
  private HandleRef swigCPtr;

  /// <summary>
  /// C608ServiceEvent_SWIGUpcast converts the pointer to the base-class view for the base
  /// constructor. Both pointers refer to one native object, and ownership is held once, through the
  /// inherited flag.
  /// </summary>
  public C608ServiceEvent(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.C608ServiceEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(C608ServiceEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is the inherited field. Clearing it here means base.Dispose, which runs afterwards
  /// within the same reentrant lock, finds the flag already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_C608ServiceEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref C608ServiceEvent dibObject) {
  }

  /// <summary>
  /// No check against Type is made, so the caller must pass an object whose native interface is
  /// this event type. Acquire is called before the owning wrapper is created over the same pointer.
  /// </summary>
  public static C608ServiceEvent Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    C608ServiceEvent object_ = new C608ServiceEvent(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref object_);
    return object_;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static readonly uint Type = ModulePINVOKE.C608ServiceEvent_Type_get();
  public C608ServiceEvent(long frame, int eventType, int channel, int length) : this(ModulePINVOKE.new_C608ServiceEvent(frame, eventType, channel, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetFrame() {
    long ret = ModulePINVOKE.C608ServiceEvent_GetFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannel() {
    int ret = ModulePINVOKE.C608ServiceEvent_GetChannel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.C608ServiceEvent_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.C608ServiceEvent_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
