/*
 * Exposes the integer and string fields of a native object as properties that each read or write
 * through a separate interop call, so no value is cached in managed memory. The public constructor
 * allocates the native object and takes ownership; Dispose or the finalizer then deletes it once,
 * while instances built from an existing pointer free it only when told they own it.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class tm : IDisposable {
  private	 HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only clears the handle and leaves the native memory alone.
  /// </summary>
  protected bool swigCMemOwn;

  internal tm(		   IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new		HandleRef(this, cPtr);
  }

  internal static		HandleRef getCPtr(tm obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~tm() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

   protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means already disposed, so repeated calls do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
         // Cleared before the delete so a later call cannot free the memory twice; lock(this)
         // keeps Dispose and the finalizer from overlapping.
         swigCMemOwn = false;
             LicensingSWIGPINVOKE.delete_tm(swigCPtr);
         }
       swigCPtr = new		HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int tm_sec {
    set {
        LicensingSWIGPINVOKE.tm_tm_sec_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_sec_get(swigCPtr);
    } 
  }

  public int tm_min {
    set {
        LicensingSWIGPINVOKE.tm_tm_min_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_min_get(swigCPtr);
    } 
  }

  public int tm_hour {
    set {
        LicensingSWIGPINVOKE.tm_tm_hour_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_hour_get(swigCPtr);
    } 
  }

  public int tm_mday {
    set {
        LicensingSWIGPINVOKE.tm_tm_mday_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_mday_get(swigCPtr);
    } 
  }

  public int tm_mon {
    set {
        LicensingSWIGPINVOKE.tm_tm_mon_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_mon_get(swigCPtr);
    } 
  }

  public int tm_year {
    set {
        LicensingSWIGPINVOKE.tm_tm_year_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_year_get(swigCPtr);
    } 
  }

  public int tm_wday {
    set {
        LicensingSWIGPINVOKE.tm_tm_wday_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_wday_get(swigCPtr);
    } 
  }

  public int tm_yday {
    set {
        LicensingSWIGPINVOKE.tm_tm_yday_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_yday_get(swigCPtr);
    } 
  }

  public int tm_isdst {
    set {
        LicensingSWIGPINVOKE.tm_tm_isdst_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_isdst_get(swigCPtr);
    } 
  }

  public int tm_gmtoff {
    set {
        LicensingSWIGPINVOKE.tm_tm_gmtoff_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_gmtoff_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Unlike the other properties this one is a string, converted by the interop layer on each get
  /// and set.
  /// </summary>
  public string tm_zone {
    set {
        LicensingSWIGPINVOKE.tm_tm_zone_set(swigCPtr, value);
    } 
    get {
        return LicensingSWIGPINVOKE.tm_tm_zone_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Passes true so this instance owns the newly allocated native object.
  /// </summary>
  public tm() : this(LicensingSWIGPINVOKE.new_tm(), true) {
  }

}

}
