/*
 * Offers static entry points that validate and transform entities, load licenses from storage and
 * activate or deactivate them, each forwarding to a native function and rethrowing any pending
 * native exception. A LicensingHandler is passed by pointer to the calls that take one, and a null
 * handler or null License becomes a zero pointer. The class can also wrap a native Licensing
 * instance, using the same ownership flag and Dispose/finalizer path as License.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Licensing {

public class Licensing : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, unlike License's private flag. When true, Dispose calls delete_Licensing.
  /// </summary>
  protected bool swigCMemOwn;

  internal Licensing(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Licensing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Licensing() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LicensingSWIGPINVOKE.delete_Licensing(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static ValidateEntityResult ValidateEntity(string entity, EntityType type) {
    // The native int result is cast to ValidateEntityResult without a range check.
    ValidateEntityResult ret = (ValidateEntityResult)LicensingSWIGPINVOKE.Licensing_ValidateEntity(entity, (int)type);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool TransformEntity(SWIGTYPE_p_std__string entity, EntityType type) {
    // The entity is passed as a pointer to a native string object rather than as a managed string.
    bool ret = LicensingSWIGPINVOKE.Licensing_TransformEntity(SWIGTYPE_p_std__string.getCPtr(entity), (int)type);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool IsActivationServerReachable() {
    // Returns the native result directly, with no pending-exception check. SetLogger and
    // SetCustomMachineIDGeneratorFunction also skip that check.
    bool ret = LicensingSWIGPINVOKE.Licensing_IsActivationServerReachable();
    return ret;
  }

  public static string GetInstallationID(string entity, EntityType type) {
    string ret = LicensingSWIGPINVOKE.Licensing_GetInstallationID(entity, (int)type);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static License LoadLicenseFromStorage(string appIdentifier) {
    IntPtr cPtr = LicensingSWIGPINVOKE.Licensing_LoadLicenseFromStorage(appIdentifier);
    // Returns a plain License wrapper, not a LicenseBase, which owns the native object. Returns
    // null when native code returns a null pointer.
    License ret = (cPtr == System.IntPtr.Zero) ? null : new License(cPtr, true);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static LoadLicenseReturns LoadLicense(string appIdentifier, License localLicense, LicensingHandler licenseHandler) {
    // localLicense may be null; getCPtr then passes a zero handle. The int result is cast to
    // LoadLicenseReturns only after the exception check.
    int ret = LicensingSWIGPINVOKE.Licensing_LoadLicense(appIdentifier, License.getCPtr(localLicense), LicensingHandler.getCPtr(licenseHandler));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (LoadLicenseReturns)ret;
  }

  public static ActivationResult Activate(string appIdentifier, string entity, EntityType type, int options, LicensingHandler licenseHandler) {
    // The options value is passed to native code unchanged.
    int ret = LicensingSWIGPINVOKE.Licensing_Activate(appIdentifier, entity, (int)type, options, LicensingHandler.getCPtr(licenseHandler));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ActivationResult)ret;
  }

  public static ActivationResult Deactivate(string appIdentifier, EntityType type, LicensingHandler licenseHandler) {
    int ret = LicensingSWIGPINVOKE.Licensing_Deactivate(appIdentifier, (int)type, LicensingHandler.getCPtr(licenseHandler));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ActivationResult)ret;
  }

  public static ActivationResult ActivateWithOfflineLicense(string appIdentifier, string entity, EntityType type, string offlineServerResult, LicensingHandler licenseHandler) {
    // Offline activation takes the server result string directly instead of contacting a server.
    int ret = LicensingSWIGPINVOKE.Licensing_ActivateWithOfflineLicense(appIdentifier, entity, (int)type, offlineServerResult, LicensingHandler.getCPtr(licenseHandler));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ActivationResult)ret;
  }

  public static void SetLogger(LicensingHandler licenseHandler) {
    LicensingSWIGPINVOKE.Licensing_SetLogger(LicensingHandler.getCPtr(licenseHandler));
  }

  public static void SetCustomMachineIDGeneratorFunction(LicensingHandler licenseHandler) {
    LicensingSWIGPINVOKE.Licensing_SetCustomMachineIDGeneratorFunction(LicensingHandler.getCPtr(licenseHandler));
  }

  /// <summary>
  /// Creates a new native Licensing object that this wrapper owns.
  /// </summary>
  public Licensing() : this(LicensingSWIGPINVOKE.new_Licensing(), true) {
  }

}

}
