/*
 * Describes a set of color primaries as four Chromaticity points, red, green, blue and white, held
 * in a native object and read or replaced through properties. Instances come from the constructors
 * or from Get, which takes one of the byte codes listed at the end. GetName and GetSupportedValue
 * work on codes directly, without an instance. GetXYZMatrix and GetChromaticityDerivedMatrix
 * return ColorMatrix objects that native code computes from this instance and that the caller
 * owns. Several codes share a value, so a byte cannot be mapped back to a single constant name.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class ColorPrimaries : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ColorPrimaries(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorPrimaries obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ColorPrimaries() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same locked, delete-once pattern as Color.Dispose.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_ColorPrimaries(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Wrapped with ownership true, so every call creates a native object that the caller must
  /// dispose, even when the same code is requested twice. Codes with no constant, such as 3, still
  /// go to native code unchanged.
  /// </summary>
  public static ColorPrimaries Get(byte value) {
    ColorPrimaries ret = new ColorPrimaries(ModulePINVOKE.ColorPrimaries_Get(value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string is marshalled into a managed string; codes that share a value, such as 1,
  /// get the same string.
  /// </summary>
  public static string GetName(byte value) {
    string ret = ModulePINVOKE.ColorPrimaries_GetName(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter hands the Chromaticity's handle to native code. The getter wraps the native pointer
  /// without ownership, so disposing a Chromaticity read here frees nothing, and a zero pointer
  /// returns null.
  /// </summary>
  public Chromaticity red {
    set {
      ModulePINVOKE.ColorPrimaries_red_set(swigCPtr, Chromaticity.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.ColorPrimaries_red_get(swigCPtr);
      Chromaticity ret = (cPtr == IntPtr.Zero) ? null : new Chromaticity(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Chromaticity green {
    set {
      ModulePINVOKE.ColorPrimaries_green_set(swigCPtr, Chromaticity.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.ColorPrimaries_green_get(swigCPtr);
      Chromaticity ret = (cPtr == IntPtr.Zero) ? null : new Chromaticity(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Chromaticity blue {
    set {
      ModulePINVOKE.ColorPrimaries_blue_set(swigCPtr, Chromaticity.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.ColorPrimaries_blue_get(swigCPtr);
      Chromaticity ret = (cPtr == IntPtr.Zero) ? null : new Chromaticity(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Behaves like red, green and blue; the four points are separate native fields, each with its
  /// own getter and setter.
  /// </summary>
  public Chromaticity white {
    set {
      ModulePINVOKE.ColorPrimaries_white_set(swigCPtr, Chromaticity.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.ColorPrimaries_white_get(swigCPtr);
      Chromaticity ret = (cPtr == IntPtr.Zero) ? null : new Chromaticity(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ColorPrimaries() : this(ModulePINVOKE.new_ColorPrimaries__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// All four points are passed as handles, and a null argument becomes a zero handle.
  /// </summary>
  public ColorPrimaries(Chromaticity red, Chromaticity green, Chromaticity blue, Chromaticity white) : this(ModulePINVOKE.new_ColorPrimaries__SWIG_1(Chromaticity.getCPtr(red), Chromaticity.getCPtr(green), Chromaticity.getCPtr(blue), Chromaticity.getCPtr(white)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owned matrix, so repeated calls allocate repeatedly.
  /// </summary>
  public ColorMatrix GetXYZMatrix() {
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.ColorPrimaries_GetXYZMatrix(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorMatrix GetChromaticityDerivedMatrix() {
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.ColorPrimaries_GetChromaticityDerivedMatrix(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// format and color_primaries go to native code unchanged, and its byte result is returned as it
  /// is; no lookup against the constants below happens here.
  /// </summary>
  public static byte GetSupportedValue(uint format, byte color_primaries) {
    byte ret = ModulePINVOKE.ColorPrimaries_GetSupportedValue(format, color_primaries);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values 1, 5 and 6 each appear under two names. For example, ITU_R_709_5 and IEC_61966_2_1 are
  /// both 1, so a switch cannot list both names of a pair as separate cases.
  /// </summary>
  public const byte ITU_R_709_5 = 1;
  public const byte IEC_61966_2_1 = 1;
  public const byte Unspecified = 2;
  public const byte ITU_R_470_6_M = 4;
  public const byte ITU_R_601_6_625 = 5;
  public const byte ITU_R_470_6_B_G = 5;
  public const byte ITU_R_601_6_525 = 6;
  public const byte SMPTE_170M = 6;
  public const byte SMPTE_240M = 7;
  public const byte GenericFilm = 8;
  public const byte ITU_R_2020 = 9;
  public const byte SMPTE_ST428_1 = 10;
  public const byte SMPTE_RP431_2 = 11;
  public const byte SMPTE_EG432_1 = 12;
  public const byte EBU_3213_E = 22;
  /// <summary>
  /// The codes run from 1 to 12 and 22, then from 128 to 133 and 255; values in the gaps have no
  /// constant here.
  /// </summary>
  public const byte S_GAMUT_3 = 128;
  public const byte S_GAMUT_3_CINE = 129;
  public const byte SMPTE_ST2065_1 = 130;
  public const byte P3_D60 = 131;
  public const byte P3_DCI_Plus = 132;
  public const byte Cinema = 133;
  public const byte Extension = 255;
}

}
