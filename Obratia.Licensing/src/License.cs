/*
 * Wraps a native license object behind a handle and exposes read-only queries on it: its state,
 * entitlements, quantities, properties, expiry dates and the entity it was issued to. Each query
 * passes the stored handle to a matching entry point in LicensingSWIGPINVOKE and then rethrows any
 * exception the native side left pending. The two date queries allocate unmanaged swig_tm buffers,
 * let native code fill them, and turn them into DateTime values. Dispose and the finalizer share
 * one release path, which deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Licensing {

public class License : IDisposable {
  /// <summary>
  /// Native pointer to the license. Wrapping it in a HandleRef keeps this object reachable until a
  /// native call returns, so the finalizer cannot delete the native object while a call is still
  /// using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. When false, the pointer is only borrowed and is
  /// left alone. LicenseBase keeps its own separate flag for its own pointer.
  /// </summary>
  private bool swigCMemOwnBase;

  internal License(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers such as Licensing.LoadLicense can pass a null
  /// License through as a null native pointer.
  /// </summary>
  internal static HandleRef getCPtr(License obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer still releases native memory, because Dispose(bool) does the same work whatever
  /// the flag says.
  /// </summary>
  ~License() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit release the finalizer has nothing left to do, so it is suppressed. If it
    // ran anyway, it would find a zero handle and do nothing.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Clearing the ownership flag before calling delete, and zeroing the handle afterwards, makes
    // a second Dispose or a later finalizer run a no-op. The lock stops Dispose and the finalizer
    // from deleting the same object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          LicensingSWIGPINVOKE.delete_License(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so any later call on this
        // wrapper passes IntPtr.Zero to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual LicenseState State() {
    LicenseState ret = (LicenseState)LicensingSWIGPINVOKE.License_State(swigCPtr);
    // Native code records any failure instead of throwing across the boundary, so this check has
    // to run right after the call and before the result is returned. Without it, the error would
    // surface at some unrelated later call.
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAwaitingLoadResult() {
    bool ret = LicensingSWIGPINVOKE.License_IsAwaitingLoadResult(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual EntitlementState EntitlementStateForIdentifier(string family, string identifier, string version) {
    EntitlementState ret = (EntitlementState)LicensingSWIGPINVOKE.License_EntitlementStateForIdentifier(swigCPtr, family, identifier, version);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool EntitlementQuantityCount(string family, string identifier, string version, out int quantityCount) {
    // The marshaller writes quantityCount straight from the native out parameter. The bool result
    // comes from native code unchanged.
    bool ret = LicensingSWIGPINVOKE.License_EntitlementQuantityCount(swigCPtr, family, identifier, version, out quantityCount);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool EntitlementPropertyString(string family, string identifier, string version, string propertyName, SWIGTYPE_p_std__string result) {
    // The result goes into the native object behind result, which is passed by pointer, rather
    // than being returned as a managed string.
    bool ret = LicensingSWIGPINVOKE.License_EntitlementPropertyString(swigCPtr, family, identifier, version, propertyName, SWIGTYPE_p_std__string.getCPtr(result));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool EntitlementHasExpiration(string family, string identifier, string version, out DateTime expiryDate, out DateTime serverTime) {
    // Writing a default swig_tm into the fresh block zeroes it. If native code leaves a field
    // untouched, it reads back as 0, and tm_year 0 is then treated as no date. fDeleteOld is false
    // because the block holds nothing to free yet.
    IntPtr expiryDate_structPtr = Marshal.AllocHGlobal(Marshal.SizeOf<LicensingSWIG.swig_tm>(new LicensingSWIG.swig_tm()));
    Marshal.StructureToPtr(new LicensingSWIG.swig_tm(), expiryDate_structPtr, false);
    HandleRef expiryDate_structHandle = new HandleRef(expiryDate_structPtr, expiryDate_structPtr);
    IntPtr serverTime_structPtr = Marshal.AllocHGlobal(Marshal.SizeOf<LicensingSWIG.swig_tm>(new LicensingSWIG.swig_tm()));
    Marshal.StructureToPtr(new LicensingSWIG.swig_tm(), serverTime_structPtr, false);
    HandleRef serverTime_structHandle = new HandleRef(serverTime_structPtr, serverTime_structPtr);
    // The work in finally runs whether the call returns or throws. This frees both unmanaged
    // blocks on every path and assigns both out parameters before the method exits.
    try
    {
      bool ret = LicensingSWIGPINVOKE.License_EntitlementHasExpiration(swigCPtr, family, identifier, version, expiryDate_structHandle, serverTime_structHandle);
      if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      LicensingSWIG.swig_tm local_expiryDate = 
          (LicensingSWIG.swig_tm)Marshal.PtrToStructure(expiryDate_structPtr, typeof(LicensingSWIG.swig_tm));
      Marshal.FreeHGlobal(expiryDate_structPtr);
      // tm_year counts years from 1900, so a value of 0 is read as no date and yields DateTime's
      // default (MinValue). Example: tm_year 124, tm_mon 0, tm_mday 15 becomes 15 January 2024. A
      // field outside DateTime's ranges, such as tm_mday 0, makes the constructor throw from
      // inside finally.
      if(local_expiryDate.tm_year == 0) {
        expiryDate = new DateTime();
      }
      else {
        // tm_mon is zero-based, hence the +1. Milliseconds are 0 because tm holds whole seconds
        // only, and the result has DateTimeKind.Unspecified.
        expiryDate = new DateTime(local_expiryDate.tm_year + 1900, 
                            local_expiryDate.tm_mon + 1, 
                            local_expiryDate.tm_mday, 
                            local_expiryDate.tm_hour, 
                            local_expiryDate.tm_min, 
                            local_expiryDate.tm_sec, 
                            0);
      }
      LicensingSWIG.swig_tm local_serverTime = 
          (LicensingSWIG.swig_tm)Marshal.PtrToStructure(serverTime_structPtr, typeof(LicensingSWIG.swig_tm));
      Marshal.FreeHGlobal(serverTime_structPtr);
      // Same conversion as expiryDate, applied to the second buffer.
      if(local_serverTime.tm_year == 0) {
        serverTime = new DateTime();
      }
      else {
        serverTime = new DateTime(local_serverTime.tm_year + 1900, 
                            local_serverTime.tm_mon + 1, 
                            local_serverTime.tm_mday, 
                            local_serverTime.tm_hour, 
                            local_serverTime.tm_min, 
                            local_serverTime.tm_sec, 
                            0);
      }
    }
  }
  
  public virtual bool EntitlementInPropertyPeriod(string property, string family, string identifier, string version, out DateTime expiryDate) {
    // Same buffer handling as EntitlementHasExpiration, but with a single date and the property
    // name passed first.
    IntPtr expiryDate_structPtr = Marshal.AllocHGlobal(Marshal.SizeOf<LicensingSWIG.swig_tm>(new LicensingSWIG.swig_tm()));
    Marshal.StructureToPtr(new LicensingSWIG.swig_tm(), expiryDate_structPtr, false);
    HandleRef expiryDate_structHandle = new HandleRef(expiryDate_structPtr, expiryDate_structPtr);
    try
    {
      bool ret = LicensingSWIGPINVOKE.License_EntitlementInPropertyPeriod(swigCPtr, property, family, identifier, version, expiryDate_structHandle);
      if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      LicensingSWIG.swig_tm local_expiryDate =
          (LicensingSWIG.swig_tm)Marshal.PtrToStructure(expiryDate_structPtr, typeof(LicensingSWIG.swig_tm));
      Marshal.FreeHGlobal(expiryDate_structPtr);
      if (local_expiryDate.tm_year == 0) {
        expiryDate = new DateTime();
      }
      else {
        expiryDate = new DateTime(local_expiryDate.tm_year + 1900,
                            local_expiryDate.tm_mon + 1,
                            local_expiryDate.tm_mday,
                            local_expiryDate.tm_hour,
                            local_expiryDate.tm_min,
                            local_expiryDate.tm_sec,
                            0);
      }
    }
  }

  public virtual void EntitlementEnumerate(SWIGTYPE_p_std__functionT_void_fstd__string_const_R_std__string_const_R_std__string_const_RF_t enumerationFunc) {
    // The callback wrapper is handed to native code as a raw pointer.
    LicensingSWIGPINVOKE.License_EntitlementEnumerate(swigCPtr, SWIGTYPE_p_std__functionT_void_fstd__string_const_R_std__string_const_R_std__string_const_RF_t.getCPtr(enumerationFunc));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string Entity() {
    string ret = LicensingSWIGPINVOKE.License_Entity(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual EntityType EntityType() {
    // The int from native code is cast without a range check, so an unknown value becomes an
    // unnamed EntityType value instead of raising an error.
    EntityType ret = (EntityType)LicensingSWIGPINVOKE.License_EntityType(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
