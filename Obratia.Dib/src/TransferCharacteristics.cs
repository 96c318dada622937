/*
 * Wraps a native transfer-characteristics object behind a handle and exposes byte codes for its
 * kinds. Static calls turn a code into a new owned wrapper, a name, or a Range32f of reference
 * levels. Instance calls return the object's forward and inverse functions, either as managed
 * delegates or as opaque non-owning wrappers. Every native call goes through ModulePINVOKE and is
 * followed by a check of ModulePINVOKE.SWIGPendingException, so a failure recorded on the native
 * side is thrown here before the result is used.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class TransferCharacteristics : IDisposable {
  /// <summary>
  /// Native pointer for this object. Dispose sets it to zero, and after that any instance call
  /// passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Wrappers built over borrowed pointers
  /// pass false and never free it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// These are const, so their values are compiled into calling code, and changing one here means
  /// rebuilding the callers too.
  /// </summary>
  public const byte ITU_R_709_5 = (byte)1;
  public const byte Unspecified = (byte)2;
  public const byte ITU_R_470_6_M = (byte)4;
  public const byte ITU_R_470_6_B_G = (byte)5;
  public const byte ITU_R_601_6 = (byte)6;
  public const byte SMPTE_240M = (byte)7;
  public const byte Linear = (byte)8;
  public const byte Log_100_1 = (byte)9;
  public const byte Log_316_1 = (byte)10;
  public const byte IEC_61966_2_4 = (byte)11;
  public const byte ITU_R_1361 = (byte)12;
  public const byte IEC_61966_2_1 = (byte)13;
  public const byte ITU_R_2020_10 = (byte)14;
  public const byte ITU_R_2020_12 = (byte)15;
  public const byte SMPTE_ST2084 = (byte)16;
  public const byte SMPTE_ST428_1 = (byte)17;
  public const byte STD_B67_HLG = (byte)18;
  public const byte S_LOG = (byte)128;
  public const byte S_LOG_2 = (byte)129;
  public const byte S_LOG_3 = (byte)130;
  public const byte LOG_C_160 = (byte)136;
  public const byte LOG_C_200 = (byte)137;
  public const byte LOG_C_250 = (byte)138;
  public const byte LOG_C_320 = (byte)139;
  public const byte LOG_C_400 = (byte)140;
  public const byte LOG_C_500 = (byte)141;
  public const byte LOG_C_640 = (byte)142;
  public const byte LOG_C_800 = (byte)143;
  public const byte LOG_C_1000 = (byte)144;
  public const byte LOG_C_1280 = (byte)145;
  public const byte LOG_C_1600 = (byte)146;
  public const byte LOG_C_2000 = (byte)147;
  public const byte LOG_C_2560 = (byte)148;
  public const byte LOG_C_3200 = (byte)149;
  public const byte LOG_C4 = (byte)150;
  public const byte C_LOG = (byte)152;
  public const byte C_LOG_2 = (byte)153;
  public const byte C_LOG_3 = (byte)154;
  public const byte V_LOG = (byte)160;
  public const byte Extension = (byte)255;

  /// <summary>
  /// Takes an existing native pointer as is. cMemoryOwn decides whether Dispose later deletes it,
  /// so pass true only for a pointer that no other wrapper owns.
  /// </summary>
  public TransferCharacteristics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a null wrapper to native code: it becomes a zero handle instead of causing a
  /// NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(TransferCharacteristics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
  /// </summary>
  ~TransferCharacteristics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle check make every disposal after the first a no-op, even when
  /// calls overlap. Ownership is cleared before the delete so the native object is deleted at most
  /// once, and the handle is zeroed even for borrowed pointers.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_TransferCharacteristics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static TransferCharacteristics Get(byte value) {
    // The returned wrapper owns the native object, so the caller should dispose it.
    TransferCharacteristics ret = new TransferCharacteristics(ModulePINVOKE.TransferCharacteristics_Get(value), true);
// A native-side failure is left pending rather than thrown across the boundary. This check
// rethrows it, and the unused wrapper is left to the finalizer to delete.
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetName(byte value) {
    string ret = ModulePINVOKE.TransferCharacteristics_GetName(value);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Range32f GetReferenceLevels(byte transfer_characteristics) {
    // The Range32f is built with true as its second constructor argument, the same flag Get passes
    // to give the wrapper ownership.
    Range32f ret = new Range32f(ModulePINVOKE.TransferCharacteristics_GetReferenceLevels(transfer_characteristics), true);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __NEquals__(TransferCharacteristics that) {
    // A null that is passed as a zero handle, so the native comparison decides the result for that
    // case.
    bool ret = ModulePINVOKE.TransferCharacteristics___NEquals__(swigCPtr, TransferCharacteristics.getCPtr(that));
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TransferFunction GetTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.TransferCharacteristics_GetTransferFunction(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer means there is no function and yields null. Otherwise the native function
    // pointer is wrapped as a TransferFunction delegate, which calls straight into native code for
    // each float.
    return (cPtr == IntPtr.Zero) ? null : (TransferFunction)Marshal.GetDelegateForFunctionPointer(cPtr, typeof(TransferFunction));
  }

  public TransferFunction GetInverseTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.TransferCharacteristics_GetInverseTransferFunction(swigCPtr);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : (TransferFunction)Marshal.GetDelegateForFunctionPointer(cPtr, typeof(TransferFunction));
  }

  public SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color GetOpticalTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.TransferCharacteristics_GetOpticalTransferFunction(swigCPtr);
    // Unlike the delegate getters, this returns an opaque wrapper created with false, so disposing
    // it never frees the native function. The wrapper is built before the pending-exception check.
    SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color GetInverseOpticalTransferFunction() {
    IntPtr cPtr = ModulePINVOKE.TransferCharacteristics_GetInverseOpticalTransferFunction(swigCPtr);
    SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_Obratia__Dib__Color__Obratia__Dib__Color(cPtr, false);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetSupportedValue(uint format, byte transfer_characteristics) {
    byte ret = ModulePINVOKE.TransferCharacteristics_GetSupportedValue(format, transfer_characteristics);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Signature that the forward and inverse function pointers are marshalled to: one float in, one
  /// float out.
  /// </summary>
  public delegate float TransferFunction(float x);
}

}
