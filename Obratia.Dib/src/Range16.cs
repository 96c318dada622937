/*
 * Wraps a native pair of signed 16-bit bounds named lower and upper. A wrapper either adopts a
 * native pointer with ownership chosen by the caller, or allocates and owns its own native range
 * through one of two constructors. Each bound is read and written directly in native memory, and
 * any native exception left pending by a call is rethrown right after it. Dispose or the finalizer
 * deletes the native range once, and only if the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Range16 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Range16(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Range16 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Range16() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock together with the zero-handle check makes repeated or concurrent Dispose calls
    // harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Range16(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// No ordering between lower and upper is enforced here; a lower above upper is passed to native
  /// code unchanged.
  /// </summary>
  public short lower {
    set {
      ModulePINVOKE.Range16_lower_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Range16_lower_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short upper {
    set {
      ModulePINVOKE.Range16_upper_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Range16_upper_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Range16() : this(ModulePINVOKE.new_Range16__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Range16(short lower, short upper) : this(ModulePINVOKE.new_Range16__SWIG_1(lower, upper), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
