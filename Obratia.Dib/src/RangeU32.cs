/*
 * Wraps a native pair of unsigned 32-bit bounds named lower and upper. A wrapper adopts a native
 * pointer with caller-chosen ownership or allocates an owned native range through one of two
 * constructors. Each bound is read and written directly in native memory through ModulePINVOKE,
 * and any exception left pending by the native call is rethrown at once. Dispose or the finalizer
 * deletes the native range once, only for owning wrappers.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class RangeU32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public RangeU32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RangeU32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RangeU32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking plus the zero-handle check makes repeated Dispose calls harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_RangeU32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Because bounds are uint, a negative value needs an explicit cast, which wraps in an unchecked
  /// context: (uint)-1 becomes 4294967295. No lower-versus-upper check is made here.
  /// </summary>
  public uint lower {
    set {
      ModulePINVOKE.RangeU32_lower_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.RangeU32_lower_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint upper {
    set {
      ModulePINVOKE.RangeU32_upper_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.RangeU32_upper_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public RangeU32() : this(ModulePINVOKE.new_RangeU32__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public RangeU32(uint lower, uint upper) : this(ModulePINVOKE.new_RangeU32__SWIG_1(lower, upper), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
