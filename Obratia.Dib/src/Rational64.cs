/*
 * Wraps a native 64-bit rational value, with long numerator and denominator, behind a disposable
 * handle. A call goes from a public member to its ModulePINVOKE function with the stored pointer,
 * then through a SWIGPendingException check that rethrows any native error before a result is
 * returned or wrapped. The wrapper owns its native object when created by its own constructors,
 * FromDouble, Reduce, Invert or __Set__, and frees it at most once through Dispose or the
 * finalizer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Rational64 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The other constructors and factory methods call this with ownership true; a borrowed pointer
  /// should be wrapped with false.
  /// </summary>
  public Rational64(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Rational64 obj) {
    // getCPtr(null) yields a HandleRef whose Handle is IntPtr.Zero, the same value a disposed
    // wrapper holds.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Rational64() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Without this, the finalizer would later run Dispose(false); it would find a zero handle but
    // still cost a finalization pass.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Traced twice on an owning wrapper: the first pass deletes and zeroes the handle, the
      // second sees IntPtr.Zero and returns.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Rational64(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static Rational64 FromDouble(double value, long maximum) {
    Rational64 ret = new Rational64(ModulePINVOKE.Rational64_FromDouble__SWIG_0(value, maximum), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Rational64 FromDouble(double value) {
    // Overload without a maximum; the returned wrapper owns its native object exactly as in the
    // two-argument form.
    Rational64 ret = new Rational64(ModulePINVOKE.Rational64_FromDouble__SWIG_1(value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long numerator {
    set {
      ModulePINVOKE.Rational64_numerator_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Rational64_numerator_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long denominator {
    set {
      ModulePINVOKE.Rational64_denominator_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.Rational64_denominator_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Rational64() : this(ModulePINVOKE.new_Rational64__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rational64(long numerator, long denominator) : this(ModulePINVOKE.new_Rational64__SWIG_1(numerator, denominator), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GCD() {
    long ret = ModulePINVOKE.Rational64_GCD(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational64 Reduce() {
    Rational64 ret = new Rational64(ModulePINVOKE.Rational64_Reduce(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational64 Invert() {
    Rational64 ret = new Rational64(ModulePINVOKE.Rational64_Invert(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double ToDouble() {
    double ret = ModulePINVOKE.Rational64_ToDouble(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsZeroOrInvalid() {
    bool ret = ModulePINVOKE.Rational64_IsZeroOrInvalid(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational64 __Set__(Rational64 rhs) {
    // Returns a fresh owning wrapper around whatever pointer the native side returns, so both this
    // instance and the result need disposal.
    Rational64 ret = new Rational64(ModulePINVOKE.Rational64___Set__(swigCPtr, Rational64.getCPtr(rhs)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
