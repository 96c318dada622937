/*
 * Wraps a native circular data reference in a managed class derived from CContainerDataReference,
 * and forwards each call through ModulePINVOKE using its own native handle. The constructor gives
 * the base class an upcast pointer but keeps the original pointer here, so the base wrapper and
 * this wrapper each hold their own view of the same native object. After every native call the
 * wrapper checks for an exception left pending on the native side and rethrows it in managed code
 * before it returns.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CCircularDataReference : CContainerDataReference {
  private HandleRef swigCPtr;

  public CCircularDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CCircularDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCircularDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it. The ownership flag is cleared before
  /// the delete, so a second Dispose or the finalizer cannot delete twice. The base class then
  /// zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCircularDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CCircularDataReference(long position, int length) : this(ModulePINVOKE.new_CCircularDataReference__SWIG_1(position, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCircularDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetMaxFileSize() {
    long ret = ModulePINVOKE.CCircularDataReference_GetMaxFileSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMaxFileSize(long maxFileSize) {
    Result ret = new Result(ModulePINVOKE.CCircularDataReference_SetMaxFileSize(swigCPtr, maxFileSize), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetPosition() {
    long ret = ModulePINVOKE.CCircularDataReference_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetAbsolutePosition() {
    long ret = ModulePINVOKE.CCircularDataReference_GetAbsolutePosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new readonly static uint Type = ModulePINVOKE.CCircularDataReference_Type_get();
}

}
