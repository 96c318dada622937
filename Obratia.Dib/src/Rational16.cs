/*
 * Wraps a native 16-bit rational value in a disposable .NET object that holds its pointer and an
 * ownership flag. Every member forwards to a ModulePINVOKE entry point and then rethrows any
 * exception the native side left pending in SWIGPendingException, so native errors surface right
 * after the call. FromDouble, Reduce, Invert and __Set__ each return a new wrapper marked as
 * owner, which frees its native object on Dispose or finalization.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class Rational16 : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive until a native call using the pointer returns; it is reset
  /// to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, disposal only clears the pointer and leaves the native object for its
  /// owner to delete.
  /// </summary>
  public Rational16(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Rational16 obj) {
    // Null maps to a zero handle, so native calls get a null pointer rather than a managed null
    // dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Rational16() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The zero check makes a second Dispose a no-op, and the lock keeps two threads from deleting
    // the same pointer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call so the pointer is never released twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_Rational16(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static Rational16 FromDouble(double value, short maximum) {
    Rational16 ret = new Rational16(ModulePINVOKE.Rational16_FromDouble__SWIG_0(value, maximum), true);
    // The pending check comes after wrapping, so if it throws, the new wrapper already owns the
    // pointer and is left to the finalizer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Rational16 FromDouble(double value) {
    Rational16 ret = new Rational16(ModulePINVOKE.Rational16_FromDouble__SWIG_1(value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public short numerator {
    set {
      ModulePINVOKE.Rational16_numerator_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Rational16_numerator_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short denominator {
    set {
      ModulePINVOKE.Rational16_denominator_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.Rational16_denominator_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Rational16() : this(ModulePINVOKE.new_Rational16__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Rational16(short numerator, short denominator) : this(ModulePINVOKE.new_Rational16__SWIG_1(numerator, denominator), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public short GCD() {
    short ret = ModulePINVOKE.Rational16_GCD(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational16 Reduce() {
    Rational16 ret = new Rational16(ModulePINVOKE.Rational16_Reduce(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational16 Invert() {
    Rational16 ret = new Rational16(ModulePINVOKE.Rational16_Invert(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double ToDouble() {
    double ret = ModulePINVOKE.Rational16_ToDouble(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsZeroOrInvalid() {
    bool ret = ModulePINVOKE.Rational16_IsZeroOrInvalid(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational16 __Set__(Rational16 rhs) {
    // A null rhs is passed as a zero handle; the returned pointer is wrapped as owned, in a
    // wrapper separate from this one.
    Rational16 ret = new Rational16(ModulePINVOKE.Rational16___Set__(swigCPtr, Rational16.getCPtr(rhs)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
