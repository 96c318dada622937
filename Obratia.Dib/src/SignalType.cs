/*
 * Wraps a native SignalType object and exposes native signal-type identifiers as static uint
 * fields, plus a GetName lookup. Instances only manage their native handle; the identifiers and
 * GetName are static and need no instance.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class SignalType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public SignalType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SignalType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false. Both this path and explicit disposal end in the same locked
  /// release, which deletes only while the wrapper still owns the handle.
  /// </summary>
  ~SignalType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose stops the finalizer from running the
    // release again later.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_SignalType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Any uint is passed straight to native code. A native error is rethrown only after the returned
  /// string has been read.
  /// </summary>
  public static string GetName(uint identifier) {
    string ret = ModulePINVOKE.SignalType_GetName(identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All 14 identifiers are read from native code during type initialization, on first use of
  /// SignalType. Because they are readonly rather than const, they cannot be used as switch case
  /// labels.
  /// </summary>
  public static readonly uint Aja = ModulePINVOKE.SignalType_Aja_get();
  public static readonly uint Container = ModulePINVOKE.SignalType_Container_get();
  public static readonly uint Container2 = ModulePINVOKE.SignalType_Container2_get();
  public static readonly uint LegacyMellanox = ModulePINVOKE.SignalType_LegacyMellanox_get();
  public static readonly uint Mellanox = ModulePINVOKE.SignalType_Mellanox_get();
  public static readonly uint Matrox2110 = ModulePINVOKE.SignalType_Matrox2110_get();
  public static readonly uint MPEG2_TS = ModulePINVOKE.SignalType_MPEG2_TS_get();
  public static readonly uint MemMapped = ModulePINVOKE.SignalType_MemMapped_get();
  public static readonly uint Mxl = ModulePINVOKE.SignalType_Mxl_get();
  public static readonly uint Ndi = ModulePINVOKE.SignalType_Ndi_get();
  public static readonly uint Network = ModulePINVOKE.SignalType_Network_get();
  public static readonly uint SharedMemory = ModulePINVOKE.SignalType_SharedMemory_get();
  public static readonly uint Slate = ModulePINVOKE.SignalType_Slate_get();
  public static readonly uint Standard = ModulePINVOKE.SignalType_Standard_get();

  public SignalType() : this(ModulePINVOKE.new_SignalType(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
