/*
 * Wraps a native time scale that converts time values between other scales, ticks, milliseconds
 * and seconds, with every conversion computed in native code through ModulePINVOKE. A wrapper
 * created by a public constructor owns its native object and deletes it in Dispose, or in the
 * finalizer if Dispose is never called. After each call, any exception ModulePINVOKE holds as
 * pending is rethrown.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CTimeScale : IDisposable {
  /// <summary>
  /// Zeroed by Dispose; a call made after that passes a null native pointer.
  /// </summary>
  internal HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; it is cleared before the delete,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CTimeScale(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CTimeScale obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: disposing is false, but an owned native object is still deleted.
  /// </summary>
  ~CTimeScale() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The finalizer is suppressed because the native object has already been released.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make a second Dispose, or a finalizer after Dispose, do
    // nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTimeScale(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CTimeScale() : this(ModulePINVOKE.new_CTimeScale__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The integer and floating-point constructors each create a new owned native object from the
  /// given scale.
  /// </summary>
  public CTimeScale(long scale) : this(ModulePINVOKE.new_CTimeScale__SWIG_1(scale), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTimeScale(double scale) : this(ModulePINVOKE.new_CTimeScale__SWIG_2(scale), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetTimeScale() {
    long ret = ModulePINVOKE.CTimeScale_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// other goes through getCPtr, so passing null hands a null pointer to native code.
  /// </summary>
  public long ToTime(long time, CTimeScale other) {
    long ret = ModulePINVOKE.CTimeScale_ToTime__SWIG_0(swigCPtr, time, CTimeScale.getCPtr(other));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long ToTime(long time, long scale) {
    long ret = ModulePINVOKE.CTimeScale_ToTime__SWIG_1(swigCPtr, time, scale);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extra duration is passed to native code unchanged; the result is a long, so it holds no
  /// fractional part.
  /// </summary>
  public long ToTime(long time, long scale, long duration) {
    long ret = ModulePINVOKE.CTimeScale_ToTime__SWIG_2(swigCPtr, time, scale, duration);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long FromTime(long time, CTimeScale other) {
    long ret = ModulePINVOKE.CTimeScale_FromTime__SWIG_0(swigCPtr, time, CTimeScale.getCPtr(other));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long FromTime(long time, long scale) {
    long ret = ModulePINVOKE.CTimeScale_FromTime__SWIG_1(swigCPtr, time, scale);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long ToTicks(long time) {
    long ret = ModulePINVOKE.CTimeScale_ToTicks(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long FromTicks(long ticks) {
    long ret = ModulePINVOKE.CTimeScale_FromTicks(swigCPtr, ticks);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long ToMilliseconds(long time) {
    long ret = ModulePINVOKE.CTimeScale_ToMilliseconds(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long FromMilliseconds(long milliseconds) {
    long ret = ModulePINVOKE.CTimeScale_FromMilliseconds(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ToSeconds is the only member returning a double; FromSeconds takes a double back to a long
  /// time value.
  /// </summary>
  public double ToSeconds(long time) {
    double ret = ModulePINVOKE.CTimeScale_ToSeconds(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long FromSeconds(double seconds) {
    long ret = ModulePINVOKE.CTimeScale_FromSeconds(swigCPtr, seconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
