/*
 * Holds byte codes for colour matrix coefficients and uses static calls into ModulePINVOKE for
 * three lookups: a code to a ColorMatrix, a code to a display name, or a code to the value
 * supported for a given format. An instance carries nothing beyond its native handle, and the
 * constants and static methods need no instance.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class MatrixCoefficients : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  public const byte Identity = (byte)(0);
  /// <summary>
  /// Shares code 0 with Identity, so the byte alone can't tell the two names apart.
  /// </summary>
  public const byte SMPTE_ST428_1 = (byte)(0);
  public const byte ITU_R_709_5 = (byte)(1);
  public const byte Unspecified = (byte)(2);
  public const byte FCC = (byte)(4);
  public const byte ITU_R_601_6_625 = (byte)(5);
  public const byte ITU_R_601_6_525 = (byte)(6);
  public const byte SMPTE_240M = (byte)(7);
  public const byte BT_2020_1 = (byte)(9);
  public const byte BT_2020_2 = (byte)(10);
  public const byte SMPTE_ST2085 = (byte)(11);
  public const byte ChromaticityDerived_NCLS = (byte)(12);
  public const byte ChromaticityDerived_CLS = (byte)(13);
  public const byte ITU_R_2100_0_ICtCp = (byte)(14);
  public const byte S_GAMUT_3 = (byte)(128);
  public const byte S_GAMUT_3_CINE = (byte)(129);
  public const byte Extension = (byte)(255);

  public MatrixCoefficients(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(MatrixCoefficients obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MatrixCoefficients() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_MatrixCoefficients(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Each call yields a new ColorMatrix that owns its native object, so the caller is the one to
  /// dispose it.
  /// </summary>
  public static ColorMatrix Get(byte value) {
    ColorMatrix ret = new ColorMatrix(ModulePINVOKE.MatrixCoefficients_Get(value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetName(byte value) {
    string ret = ModulePINVOKE.MatrixCoefficients_GetName(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The format goes across as a raw uint together with the requested code. The result is the byte
  /// the native side picks for that pair, so compare it with the input to see whether it changed.
  /// </summary>
  public static byte GetSupportedValue(uint format, byte matrix_coefficients) {
    byte ret = ModulePINVOKE.MatrixCoefficients_GetSupportedValue(format, matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates and owns an otherwise empty native object, which Dispose or the finalizer frees
  /// once.
  /// </summary>
  public MatrixCoefficients() : this(ModulePINVOKE.new_MatrixCoefficients(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
