/*
 * Wraps a native 32-bit rational value, with int numerator and denominator, in a disposable object
 * that carries the native pointer and whether it owns it. Each member calls the matching
 * ModulePINVOKE function with that pointer and then checks SWIGPendingException, throwing the
 * retrieved exception if the native call flagged one. Results of FromDouble, Reduce, Invert and
 * __Set__ are new owning wrappers, distinct from the instance they came from, and need their own
 * disposal.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Rational32 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls delete_Rational32; it is cleared inside Dispose so ownership is
  /// given up exactly once.
  /// </summary>
  protected bool swigCMemOwn;

  public Rational32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Rational32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization; it passes false,
  /// but the cleanup path is the same.
  /// </summary>
  ~Rational32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the wrapper serializes Dispose against itself, so concurrent callers cannot both see
    // a nonzero handle and delete it.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Rational32(swigCPtr);
        }
        // Cleared for owned and unowned pointers alike, so later member calls pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static Rational32 FromDouble(double value, int maximum) {
    Rational32 ret = new Rational32(ModulePINVOKE.Rational32_FromDouble__SWIG_0(value, maximum), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Rational32 FromDouble(double value) {
    Rational32 ret = new Rational32(ModulePINVOKE.Rational32_FromDouble__SWIG_1(value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each get and set crosses into native code and nothing is cached, so reads reflect the native
  /// object's current field.
  /// </summary>
  public int numerator {
    set {
      ModulePINVOKE.Rational32_numerator_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Rational32_numerator_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int denominator {
    set {
      ModulePINVOKE.Rational32_denominator_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.Rational32_denominator_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Rational32() : this(ModulePINVOKE.new_Rational32__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native constructor runs first through this(...), so the handle is wrapped as owned before
  /// the pending check can throw.
  /// </summary>
  public Rational32(int numerator, int denominator) : this(ModulePINVOKE.new_Rational32__SWIG_1(numerator, denominator), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GCD() {
    int ret = ModulePINVOKE.Rational32_GCD(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 Reduce() {
    Rational32 ret = new Rational32(ModulePINVOKE.Rational32_Reduce(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 Invert() {
    Rational32 ret = new Rational32(ModulePINVOKE.Rational32_Invert(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double ToDouble() {
    double ret = ModulePINVOKE.Rational32_ToDouble(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsZeroOrInvalid() {
    bool ret = ModulePINVOKE.Rational32_IsZeroOrInvalid(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 __Set__(Rational32 rhs) {
    Rational32 ret = new Rational32(ModulePINVOKE.Rational32___Set__(swigCPtr, Rational32.getCPtr(rhs)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
