/*
 * Wraps a native SourceType object and exposes numeric source identifiers, each fetched from
 * native code when the class initializes, plus a lookup from identifier to name. Whether Dispose
 * deletes the native object depends on the ownership flag given at construction. The finalizer and
 * explicit calls both go through Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class SourceType : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before deletion, so a repeated Dispose never deletes the native object twice.
  /// </summary>
  protected bool swigCMemOwn;

  public SourceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SourceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SourceType() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops a finalizer and an explicit call from racing; whichever runs second finds a
    // zero handle and skips deletion.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_SourceType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  public static string GetName(uint identifier) {
      string ret = ModulePINVOKE.SourceType_GetName(identifier);
      // Native errors are recorded during the call and rethrown here as managed exceptions, so ret
      // is returned only on success.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

    /// <summary>
    /// Each value is read through its native getter during type initialization, so each is fetched
    /// only once.
    /// </summary>
    public static readonly uint CORVID22 = ModulePINVOKE.SourceType_CORVID22_get();
    public static readonly uint CORVID44 = ModulePINVOKE.SourceType_CORVID44_get();
    public static readonly uint CORVID88 = ModulePINVOKE.SourceType_CORVID88_get();
    public static readonly uint CORVIDHEVC = ModulePINVOKE.SourceType_CORVIDHEVC_get();
    public static readonly uint KONAIP2022 = ModulePINVOKE.SourceType_KONAIP2022_get();
    public static readonly uint KONAIP2110 = ModulePINVOKE.SourceType_KONAIP2110_get();
    public static readonly uint CONNECTX2022 = ModulePINVOKE.SourceType_CONNECTX2022_get();
    public static readonly uint CONNECTX2110 = ModulePINVOKE.SourceType_CONNECTX2110_get();
    public static readonly uint SLATE = ModulePINVOKE.SourceType_SLATE_get();
    public static readonly uint MEMMAPPED = ModulePINVOKE.SourceType_MEMMAPPED_get();
    public static readonly uint CONTAINER = ModulePINVOKE.SourceType_CONTAINER_get();
    public static readonly uint NETWORK_M2TS = ModulePINVOKE.SourceType_NETWORK_M2TS_get();
    public static readonly uint NETWORK_RTMP = ModulePINVOKE.SourceType_NETWORK_RTMP_get();
    public static readonly uint NETWORK_RTP = ModulePINVOKE.SourceType_NETWORK_RTP_get();
  /// <summary>
  /// Creates a native object that this wrapper owns, so Dispose or the finalizer deletes it.
  /// </summary>
  public SourceType() : this(ModulePINVOKE.new_SourceType(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
