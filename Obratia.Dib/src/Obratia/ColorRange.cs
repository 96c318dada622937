/*
 * Wraps a native color-range object behind a pointer and forwards every query to ModulePINVOKE,
 * checking after each call for an exception the native side left pending and rethrowing it in
 * .NET. A wrapper either owns its native object, which Dispose or the finalizer then deletes once,
 * or only borrows it. The byte constants name the range codes that Get and GetName take.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class ColorRange : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable, and its
  /// finalizer cannot run, while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ColorRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorRange obj) {
    // A null wrapper goes to native code as a zero pointer instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorRange() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a repeated Dispose from the finalizer or an
        // explicit call cannot free the native object twice. The zeroed handle then makes every
        // later call skip this block.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ColorRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static ColorRange Get(byte value) {
    // The new wrapper owns its native object, so the caller should dispose it.
    ColorRange ret = new ColorRange(ModulePINVOKE.ColorRange_Get(value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetName(byte value) {
    string ret = ModulePINVOKE.ColorRange_GetName(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorRange() : this(ModulePINVOKE.new_ColorRange__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorRange(Rational32 lower, Rational32 Range64) : this(ModulePINVOKE.new_ColorRange__SWIG_1(Rational32.getCPtr(lower), Rational32.getCPtr(Range64)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool __NEquals__(ColorRange that) {
    bool ret = ModulePINVOKE.ColorRange___NEquals__(swigCPtr, ColorRange.getCPtr(that));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __Equals__(ColorRange that) {
    bool ret = ModulePINVOKE.ColorRange___Equals__(swigCPtr, ColorRange.getCPtr(that));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetRange() {
    Rational32 ret = new Rational32(ModulePINVOKE.ColorRange_GetRange__SWIG_0(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the parameterless overload, which returns an owned Rational32, this asks the native
  /// side for a float computed for the given bit depth.
  /// </summary>
  public float GetRange(int bitDepth) {
    float ret = ModulePINVOKE.ColorRange_GetRange__SWIG_1(swigCPtr, bitDepth);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetLowerBound() {
    Rational32 ret = new Rational32(ModulePINVOKE.ColorRange_GetLowerBound__SWIG_0(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetLowerBound(int bitDepth) {
    float ret = ModulePINVOKE.ColorRange_GetLowerBound__SWIG_1(swigCPtr, bitDepth);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public const byte Unspecified = 0;
  /// <summary>
  /// NarrowRange and StudioRange share the value 1, so a code read back cannot tell which name was
  /// used.
  /// </summary>
  public const byte NarrowRange = 1;
  public const byte StudioRange = 1;
  public const byte FullRange = 2;
  public const byte SonyRawRange = 3;
  public const byte Extension = (byte)255;

}

}
}
