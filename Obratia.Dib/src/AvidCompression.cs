/*
 * Exposes native lookups keyed by a compression identifier: a format value, an equivalent format
 * value and a descriptive string. The three lookups are static and need no instance. An instance
 * only manages the lifetime of its own native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class AvidCompression : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public AvidCompression(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(AvidCompression obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AvidCompression() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_AvidCompression(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The identifier is passed to the native function as is, with no managed validation. A native
  /// error surfaces through the pending-exception check.
  /// </summary>
  public static uint GetFormat(uint identifier) {
    uint ret = ModulePINVOKE.AvidCompression_GetFormat(identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint GetEquivalentFormat(uint identifier) {
    uint ret = ModulePINVOKE.AvidCompression_GetEquivalentFormat(identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string result is marshalled to a managed string before the pending-exception check
  /// runs.
  /// </summary>
  public static string GetDetail(uint identifier) {
    string ret = ModulePINVOKE.AvidCompression_GetDetail(identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AvidCompression() : this(ModulePINVOKE.new_AvidCompression(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
