/*
 * Wraps a native matrix object that can be built empty, from two floats Kr and Kb, from nine
 * floats, or from a native array pointer, and offers element access, addition, comparison,
 * inversion and a determinant through native calls. Matrices returned by __Add__ and Invert are
 * new native objects owned by their wrappers. Identity and At return wrappers that own nothing.
 * Disposal follows the same locked pattern as Color: the native object is deleted once, and only
 * if it is owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class ColorMatrix : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ColorMatrix(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorMatrix obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorMatrix() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ColorMatrix(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each read builds a fresh wrapper with ownership false around the native identity object, so
  /// disposing it leaves that object in place; a zero pointer gives null.
  /// </summary>
  public static ColorMatrix Identity {
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.ColorMatrix_Identity_get();
      ColorMatrix ret = (cPtr == IntPtr.Zero) ? null : new ColorMatrix(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ColorMatrix() : this(ModulePINVOKE.new_ColorMatrix__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Kr and Kb go straight to the native constructor, which alone decides how the matrix is filled
  /// from them.
  /// </summary>
  public ColorMatrix(float Kr, float Kb) : this(ModulePINVOKE.new_ColorMatrix__SWIG_1(Kr, Kb), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The nine values are passed in the listed order, m11 to m33, with no checking on this side.
  /// </summary>
  public ColorMatrix(float m11, float m12, float m13, float m21, float m22, float m23, float m31, float m32, float m33) : this(ModulePINVOKE.new_ColorMatrix__SWIG_2(m11, m12, m13, m21, m22, m23, m31, m32, m33), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorMatrix(SWIGTYPE_p_a_3__float m) : this(ModulePINVOKE.new_ColorMatrix__SWIG_3(SWIGTYPE_p_a_3__float.getCPtr(m)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a wrapper with ownership false around the pointer native code gives for element (i,
  /// j). i and j reach native code unchanged, with no range check here.
  /// </summary>
  public SWIGTYPE_p_float At(int i, int j) {
    SWIGTYPE_p_float ret = new SWIGTYPE_p_float(ModulePINVOKE.ColorMatrix_At__SWIG_0(swigCPtr, i, j), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorMatrix __Add__(ColorMatrix op) {
    // Ownership true, so the sum is a new native matrix that the caller disposes separately from
    // both operands.
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.ColorMatrix___Add__(swigCPtr, ColorMatrix.getCPtr(op)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __Equals__(ColorMatrix op) {
    bool ret = ModulePINVOKE.ColorMatrix___Equals__(swigCPtr, ColorMatrix.getCPtr(op));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native call, not the negation of __Equals__ computed here.
  /// </summary>
  public bool __NEquals__(ColorMatrix op) {
    bool ret = ModulePINVOKE.ColorMatrix___NEquals__(swigCPtr, ColorMatrix.getCPtr(op));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned matrix. A matrix whose GetDeterminant is zero has no inverse, so the
  /// determinant can be checked before calling this.
  /// </summary>
  public ColorMatrix Invert() {
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.ColorMatrix_Invert(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetDeterminant() {
    float ret = ModulePINVOKE.ColorMatrix_GetDeterminant(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
