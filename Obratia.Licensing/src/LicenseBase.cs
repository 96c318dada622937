/*
 * Extends License to wrap a derived native license object, reached through a pointer that the
 * constructor upcasts for the base class while keeping its own handle. Static members create
 * instances through Factory, set a machine-ID generator, read test-server strings and fill server
 * responses. Instance members set, load, save and deactivate license data, run activation,
 * deactivation and refresh requests, and query state. Callbacks and output strings cross the
 * boundary as pointers to native wrapper objects. Disposal releases the derived pointer first and
 * then the base one.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Licensing {

public class LicenseBase : License {
  /// <summary>
  /// Separate from the base class's private handle. This one holds the derived pointer, while
  /// License holds the upcast pointer made in the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership of the derived pointer only. The base pointer's ownership is tracked by License.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base always receives the upcast pointer with ownership true, whatever cMemoryOwn is, so
  /// License.Dispose calls delete_License on it whenever it is non-zero. The base constructor runs
  /// before the two assignments below.
  /// </summary>
  internal LicenseBase(IntPtr cPtr, bool cMemoryOwn) : base(LicensingSWIGPINVOKE.LicenseBase_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LicenseBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The derived pointer is deleted first, then base.Dispose releases the upcast one. Monitor locks
  /// are re-entrant, so the base's lock(this) does not block inside this one.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          LicensingSWIGPINVOKE.delete_LicenseBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static LicenseBase Factory(string appIdentifier) {
    IntPtr cPtr = LicensingSWIGPINVOKE.LicenseBase_Factory(appIdentifier);
    // A null native result becomes null here. Otherwise the new wrapper owns the native object.
    LicenseBase ret = (cPtr == System.IntPtr.Zero) ? null : new LicenseBase(cPtr, true);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_std__functionT_std__string_const_fF_t GetDefaultVersionRetriever() {
    // The returned wrapper is marked as owner of the native object. Unlike most members, this
    // method does not check for a pending exception.
    SWIGTYPE_p_std__functionT_std__string_const_fF_t ret = new SWIGTYPE_p_std__functionT_std__string_const_fF_t(LicensingSWIGPINVOKE.LicenseBase_GetDefaultVersionRetriever(), true);
    return ret;
  }

  public static void SetCustomMachineIDGeneratorFunction(SWIGTYPE_p_std__functionT_std__string_const_fF_t generatorFunc) {
    // Static, so it is not tied to any LicenseBase instance. The generator wrapper is passed by
    // pointer.
    LicensingSWIGPINVOKE.LicenseBase_SetCustomMachineIDGeneratorFunction(SWIGTYPE_p_std__functionT_std__string_const_fF_t.getCPtr(generatorFunc));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool SetLicense(string entity, string licenseBase64, string evidenceBase64) {
    // The two SetLicense overloads map to separate native entry points. This one omits the state
    // argument.
    bool ret = LicensingSWIGPINVOKE.LicenseBase_SetLicense__SWIG_0(swigCPtr, entity, licenseBase64, evidenceBase64);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetLicense(string entity, SWIGTYPE_p_LicenseStorage__license_state state, string licenseBase64, string evidenceBase64) {
    // Also passes a license-state object by pointer, along with the base64 license and evidence
    // strings.
    bool ret = LicensingSWIGPINVOKE.LicenseBase_SetLicense__SWIG_1(swigCPtr, entity, SWIGTYPE_p_LicenseStorage__license_state.getCPtr(state), licenseBase64, evidenceBase64);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDeactivatedLicense(string entity) {
    LicensingSWIGPINVOKE.LicenseBase_SetDeactivatedLicense(swigCPtr, entity);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool DeactivateLicenseInUserPreferences() {
    bool ret = LicensingSWIGPINVOKE.LicenseBase_DeactivateLicenseInUserPreferences(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override LicenseState State() {
    // These overrides call the LicenseBase_ entry points with the derived handle, so calls made
    // through a License reference reach them too. IsAwaitingLoadResult is not virtual and still
    // uses the base handle.
    LicenseState ret = (LicenseState)LicensingSWIGPINVOKE.LicenseBase_State(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override EntityType EntityType() {
    EntityType ret = (EntityType)LicensingSWIGPINVOKE.LicenseBase_EntityType(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string Entity() {
    string ret = LicensingSWIGPINVOKE.LicenseBase_Entity(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ApplicationIdentifier() {
    string ret = LicensingSWIGPINVOKE.LicenseBase_ApplicationIdentifier(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DoesMachineIDMatch() {
    bool ret = LicensingSWIGPINVOKE.LicenseBase_DoesMachineIDMatch(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveLicenseToUserPreferences() {
    bool ret = LicensingSWIGPINVOKE.LicenseBase_SaveLicenseToUserPreferences(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool LoadFromPreferences() {
    bool ret = LicensingSWIGPINVOKE.LicenseBase_LoadFromPreferences(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool LoadFromLocalPreferences() {
    bool ret = LicensingSWIGPINVOKE.LicenseBase_LoadFromLocalPreferences(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ActivateEntity(string entity, 
			     EntityType type, 
			     SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr helper, 
			     LicenseBase.activate_license_storage storage, 
			     SWIGTYPE_p_std__functionT_std__string_const_fF_t retriever, 
			     SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t licenseLoaded) {
    // Enums are cast to int for marshalling, and the helper and both callbacks are passed as raw
    // pointers. Nothing is returned to the caller.
    LicensingSWIGPINVOKE.LicenseBase_ActivateEntity(swigCPtr, 
						     entity, 
						     (int)type, 
						     SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr.getCPtr(helper), 
						     (int)storage, 
						     SWIGTYPE_p_std__functionT_std__string_const_fF_t.getCPtr(retriever), 
						     SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t.getCPtr(licenseLoaded));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ActivateEntityUsingOfflineActivation(string entity, 
						    EntityType type, 
						    string licenseBase64, 
						    string evidenceBase64, 
						    SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr helper, 
						    LicenseBase.activate_license_storage storage, 
						    SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t licenseLoaded) {
    // Offline variant of ActivateEntity. It takes the license and evidence strings directly and
    // has no version retriever.
    LicensingSWIGPINVOKE.LicenseBase_ActivateEntityUsingOfflineActivation(swigCPtr, 
						    entity, 
						    (int)type, 
						    licenseBase64, 
						    evidenceBase64, 
						    SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr.getCPtr(helper), 
						    (int)storage, 
						    SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t.getCPtr(licenseLoaded));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ActivateEntityUsingOfflineActivationFile(string entity, 
						     EntityType type, 
						     string offlineFile, 
						     SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr helper, 
						     LicenseBase.activate_license_storage storage, 
						     SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t licenseLoaded) {
    // Same as the offline activation above, but reads from a file path and returns the native
    // bool.
    bool ret = LicensingSWIGPINVOKE.LicenseBase_ActivateEntityUsingOfflineActivationFile(swigCPtr, 
						     entity, 
						     (int)type, 
						     offlineFile, 
						     SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr.getCPtr(helper), 
						     (int)storage, 
						     SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t.getCPtr(licenseLoaded));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void DeactivateEntity(string applicationIdentifier, 
			       string entity, 
			       EntityType type, 
			       SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr helper, 
			       SWIGTYPE_p_std__functionT_std__string_const_fF_t retriever, 
			       SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t licenseLoaded) {
    // Unlike activation, this takes the application identifier explicitly and has no storage mode.
    LicensingSWIGPINVOKE.LicenseBase_DeactivateEntity(swigCPtr, 
						     applicationIdentifier, 
						     entity, 
						     (int)type, 
						     SWIGTYPE_p_PrivilegedLicenseStorageHelperPtr.getCPtr(helper), 
						     SWIGTYPE_p_std__functionT_std__string_const_fF_t.getCPtr(retriever), 
						     SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t.getCPtr(licenseLoaded));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RefreshLicense(string entity, EntityType type, SWIGTYPE_p_std__functionT_std__string_const_fF_t retriever, SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t licenseLoaded) {
    LicensingSWIGPINVOKE.LicenseBase_RefreshLicense(swigCPtr, entity, (int)type, SWIGTYPE_p_std__functionT_std__string_const_fF_t.getCPtr(retriever), SWIGTYPE_p_std__functionT_void_fstd__shared_ptrT_Obratia__ServerResponse_const_t_std__shared_ptrT_Obratia__License_const_tF_t.getCPtr(licenseLoaded));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetBlacklisted() {
    LicensingSWIGPINVOKE.LicenseBase_SetBlacklisted(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public static string TestServerDomain() {
    // Neither test-server getter checks for a pending exception.
    string ret = LicensingSWIGPINVOKE.LicenseBase_TestServerDomain();
    return ret;
  }

  public static string TestServerService() {
    string ret = LicensingSWIGPINVOKE.LicenseBase_TestServerService();
    return ret;
  }

  public static void SetServerResponseForResultString(SWIGTYPE_p_ServerResponseBasePtr response, string result) {
    // Static. The response object is passed by pointer together with the result string.
    LicensingSWIGPINVOKE.LicenseBase_SetServerResponseForResultString(SWIGTYPE_p_ServerResponseBasePtr.getCPtr(response), result);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool LicenseAndEvidenceFromOfflineResult(string offline, SWIGTYPE_p_std__string license, SWIGTYPE_p_std__string evidence) {
    // Both outputs are written into the native objects behind license and evidence, which are
    // passed by pointer.
    bool ret = LicensingSWIGPINVOKE.LicenseBase_LicenseAndEvidenceFromOfflineResult(swigCPtr, offline, SWIGTYPE_p_std__string.getCPtr(license), SWIGTYPE_p_std__string.getCPtr(evidence));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string StringForLicenseXPath(XPathQuery xpath) {
    // The XPathQuery value is sent as its int value. The evidence variant below works the same
    // way.
    string ret = LicensingSWIGPINVOKE.LicenseBase_StringForLicenseXPath(swigCPtr, (int)xpath);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string StringForEvidenceXPath(XPathQuery xpath) {
    string ret = LicensingSWIGPINVOKE.LicenseBase_StringForEvidenceXPath(swigCPtr, (int)xpath);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetMachineID(SWIGTYPE_p_std__string machineID) {
    // Static. The ID is written into the native object behind machineID, and the bool comes from
    // native code.
    bool ret = LicensingSWIGPINVOKE.LicenseBase_GetMachineID(SWIGTYPE_p_std__string.getCPtr(machineID));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetState_Debug(LicenseState state) {
    // The state is sent as its int value to the native setter.
    LicensingSWIGPINVOKE.LicenseBase_SetState_Debug(swigCPtr, (int)state);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void PerformServerVerbAsynchronous(string verb, string domain, string service, string entity, EntityType type, SWIGTYPE_p_std__functionT_std__string_const_fF_t retriever, SWIGTYPE_p_std__functionT_void_fServerResponseBasePtr_std__string_const_R_std__string_const_R_std__string_const_RF_t fetchComplete) {
    // Both this and ServerRequest pass their callbacks by pointer and return nothing.
    LicensingSWIGPINVOKE.LicenseBase_PerformServerVerbAsynchronous(swigCPtr, verb, domain, service, entity, (int)type, SWIGTYPE_p_std__functionT_std__string_const_fF_t.getCPtr(retriever), SWIGTYPE_p_std__functionT_void_fServerResponseBasePtr_std__string_const_R_std__string_const_R_std__string_const_RF_t.getCPtr(fetchComplete));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ServerRequest(string machineID, string verb, string domain, string service, string licenseKey, SWIGTYPE_p_std__functionT_std__string_const_fF_t retriever, SWIGTYPE_p_std__functionT_void_fServerResponseBasePtr_std__string_const_R_std__string_const_R_std__string_const_RF_t fetchComplete) {
    LicensingSWIGPINVOKE.LicenseBase_ServerRequest(swigCPtr, machineID, verb, domain, service, licenseKey, SWIGTYPE_p_std__functionT_std__string_const_fF_t.getCPtr(retriever), SWIGTYPE_p_std__functionT_void_fServerResponseBasePtr_std__string_const_R_std__string_const_R_std__string_const_RF_t.getCPtr(fetchComplete));
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLicenseStateAsString() {
    string ret = LicensingSWIGPINVOKE.LicenseBase_GetLicenseStateAsString(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Storage modes are passed to native code as int in ActivateEntity and the two offline
  /// activation methods, so these numbers must match the native side. They start at 1, which means
  /// the default value 0 has no name.
  /// </summary>
  public enum activate_license_storage {
    EntityAndActivationStateInGlobalLicenseInLocal = 1,
    AllInGlobal = 2,
    AllInLocal = 3
  }

}

}
