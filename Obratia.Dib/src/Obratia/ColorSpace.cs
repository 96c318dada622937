/*
 * Wraps a native color-space description made of three byte codes: primaries, matrix coefficients
 * and transfer characteristics. The properties read and write these codes directly on the native
 * object. Static properties hand out predefined spaces, while the constructors and Create build
 * new owned ones. From a space, callers get owned ColorMatrix wrappers and the transfer functions,
 * either as callable delegates or as opaque function-pointer wrappers. Every native call is
 * followed by a check for a pending native exception, which is rethrown in .NET.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class ColorSpace : IDisposable {
  /// <summary>
  /// Together, the pointer and the ownership flag decide whether Dispose deletes the native object.
  /// A wrapper built with cMemoryOwn false never deletes it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without copying it. Pass cMemoryOwn true only if this wrapper
  /// should delete the native object when disposed or finalized.
  /// </summary>
  public ColorSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorSpace() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only owned wrappers delete. The flag is cleared first, so a second Dispose or the
        // finalizer cannot delete again, and the handle is zeroed either way so later calls do
        // nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ColorSpace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each predefined space comes back as a new wrapper that does not own the native object, so
  /// disposing it leaves that object alive; a zero pointer from native code yields null. A fresh
  /// wrapper is built on every read, so two reads are not reference-equal and should be compared
  /// with __Equals__.
  /// </summary>
  public static ColorSpace Unspecified { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_Unspecified_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      // The pending-exception check runs after the wrapper is built, which leaks nothing, because
      // a non-owning wrapper has nothing to free.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace UnspecifiedRGB { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_UnspecifiedRGB_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace XYZ { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_XYZ_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace sRGB { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_sRGB_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace BT709 { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_BT709_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace BT601P { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_BT601P_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace BT601N { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_BT601N_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace BT2020 { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_BT2020_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace BT2100 { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_BT2100_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace SGamut3 { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_SGamut3_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace SGamut3Cine { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_SGamut3Cine_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace DCIP3_D65 { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_DCIP3_D65_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static ColorSpace DCIP3_Theater { 
    get {
      IntPtr cPtr = ModulePINVOKE.ColorSpace_DCIP3_Theater_get();
      ColorSpace ret = (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Reads and writes go straight through the pointer. Setting a code therefore changes whatever
  /// native object the wrapper points at, including one obtained from a static property.
  /// </summary>
  public byte color_primaries {
    set {
      ModulePINVOKE.ColorSpace_color_primaries_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.ColorSpace_color_primaries_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte matrix_coefficients {
    set {
      ModulePINVOKE.ColorSpace_matrix_coefficients_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.ColorSpace_matrix_coefficients_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public byte transfer_characteristics {
    set {
      ModulePINVOKE.ColorSpace_transfer_characteristics_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = ModulePINVOKE.ColorSpace_transfer_characteristics_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The uint code is passed through unchanged. The returned wrapper owns its native object and
  /// should be disposed.
  /// </summary>
  public static ColorSpace Create(uint color_space) {
    ColorSpace ret = new ColorSpace(ModulePINVOKE.ColorSpace_Create(color_space), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an owned native space whose three codes are whatever the native default sets.
  /// </summary>
  public ColorSpace() : this(ModulePINVOKE.new_ColorSpace__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned space from the three codes, in the same order as the color_primaries,
  /// matrix_coefficients and transfer_characteristics properties.
  /// </summary>
  public ColorSpace(byte color_primaries, byte matrix_coefficients, byte transfer_Characteristics) : this(ModulePINVOKE.new_ColorSpace__SWIG_1(color_primaries, matrix_coefficients, transfer_Characteristics), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The comparison is done natively, and a null rhs is passed as a zero pointer via getCPtr.
  /// </summary>
  public bool __Equals__(ColorSpace rhs) {
    bool ret = ModulePINVOKE.ColorSpace___Equals__(swigCPtr, ColorSpace.getCPtr(rhs));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __NEquals__(ColorSpace rhs) {
    bool ret = ModulePINVOKE.ColorSpace___NEquals__(swigCPtr, ColorSpace.getCPtr(rhs));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owned ColorMatrix that the caller should dispose.
  /// </summary>
  public ColorMatrix GetYUVMatrix() {
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.ColorSpace_GetYUVMatrix(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorMatrix GetXYZMatrix() {
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.ColorSpace_GetXYZMatrix(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TransferCharacteristics.TransferFunction GetTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.ColorSpace_GetTransferFunction(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    // A non-zero native function pointer becomes a callable delegate through
    // Marshal.GetDelegateForFunctionPointer, and null means the native side returned no function.
    // The delegate holds no reference to this ColorSpace. Unlike the property getters, this method
    // checks for an exception before converting.
    return (cPtr == IntPtr.Zero) ? null : (TransferCharacteristics.TransferFunction)Marshal.GetDelegateForFunctionPointer(cPtr, typeof(TransferCharacteristics.TransferFunction));
  }

  /// <summary>
  /// Uses the same conversion and null rule as GetTransferFunction, applied to the inverse function
  /// the native side returns.
  /// </summary>
  public TransferCharacteristics.TransferFunction GetInverseTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.ColorSpace_GetInverseTransferFunction(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : (TransferCharacteristics.TransferFunction)Marshal.GetDelegateForFunctionPointer(cPtr, typeof(TransferCharacteristics.TransferFunction));
  }

  /// <summary>
  /// The optical transfer function has no delegate type here. It comes back as an opaque non-owning
  /// wrapper around the function pointer, or null when the pointer is zero.
  /// </summary>
  public SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color GetOpticalTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.ColorSpace_GetOpticalTransferFunction(swigCPtr);
    SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color GetInverseOpticalTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.ColorSpace_GetInverseOpticalTransferFunction(swigCPtr);
    SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
}
