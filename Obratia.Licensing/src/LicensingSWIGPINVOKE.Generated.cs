// Generated from the wrapper's call sites by ../shared/tools/swig-externs (GEN_NS=Obratia.Licensing; library LicensingSWIG,
// class LicensingSWIGPINVOKE). The two MachineIDGenerator entries return string, as their caller does.
namespace Obratia.Licensing {
using System; using System.Runtime.InteropServices;
partial class LicensingSWIGPINVOKE {
  /// <summary>
  /// Each entry in this class binds a static method to the exported function named in EntryPoint
  /// inside the native LicensingSWIG library, and the managed name is that symbol without its
  /// CSharp_ prefix. The delete_ entries free a native object. HandleRef passes the wrapper's
  /// native pointer and keeps the wrapper from being collected until the call returns.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_delete_License")]
  public static extern void delete_License(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Frees the native LicenseBase behind jarg1; once this returns, that pointer must not be passed
  /// to any other entry in this class.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_delete_LicenseBase")]
  public static extern void delete_LicenseBase(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Counterpart of new_Licensing below: the pointer that new_Licensing returns is released here.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_delete_Licensing")]
  public static extern void delete_Licensing(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Counterpart of new_LicensingHandler below; it frees the native handler that the director
  /// callbacks were connected to.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_delete_LicensingHandler")]
  public static extern void delete_LicensingHandler(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// ServerResponse has no new_ entry in this class, so its native objects are created on the
  /// native side, and ServerResponse_Result is the one reader shown for them.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_delete_ServerResponse")]
  public static extern void delete_ServerResponse(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Counterpart of new_tm; between the two calls, the tm_ accessors at the end read and write the
  /// fields of that one native struct.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_delete_tm")]
  public static extern void delete_tm(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Both kFlag getters take no arguments and read a value exported by the native library, so the
  /// flag values are only known at run time and are fetched on each call.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_kFlagAllowOfflineActivation_get")]
  public static extern int kFlagAllowOfflineActivation_get();
  [DllImport("LicensingSWIG", EntryPoint="CSharp_kFlagForceOfflineActivation_get")]
  public static extern int kFlagForceOfflineActivation_get();
  /// <summary>
  /// In member entries such as this one, jarg1 is the object whose native method runs, and the
  /// later arguments follow the native parameter order. This call returns nothing, so any result
  /// stays in native objects.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_EntitlementEnumerate")]
  public static extern void License_EntitlementEnumerate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);
  /// <summary>
  /// No CharSet is set, so each string argument is marshalled as an ANSI string, which on .NET
  /// means UTF-8 on Unix. It is copied to a native buffer that lives only for the call.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_EntitlementHasExpiration")]
  public static extern bool License_EntitlementHasExpiration(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_EntitlementInPropertyPeriod")]
  public static extern bool License_EntitlementInPropertyPeriod(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);
  /// <summary>
  /// Managed string parameters travel in only, so any text this lookup produces cannot come back
  /// through jarg2 to jarg5. The bool return is the only value handed back directly.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_EntitlementPropertyString")]
  public static extern bool License_EntitlementPropertyString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);
  /// <summary>
  /// The marshaller passes the address of a local int as jarg5 and copies into it whatever the
  /// native side stores there. A bool return is marshalled as a four-byte value by default.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_EntitlementQuantityCount")]
  public static extern bool License_EntitlementQuantityCount(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, out int jarg5);
  /// <summary>
  /// The state comes back as a plain int; the numeric meaning of each value is defined in the
  /// native library.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_EntitlementStateForIdentifier")]
  public static extern int License_EntitlementStateForIdentifier(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4);
  /// <summary>
  /// For a string return, the marshaller builds a new managed string from the native characters, so
  /// the caller never holds native memory.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_Entity")]
  public static extern string License_Entity(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_EntityType")]
  public static extern int License_EntityType(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_IsAwaitingLoadResult")]
  public static extern bool License_IsAwaitingLoadResult(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// License_State and LicenseBase_State below are separate exports with the same shape, each
  /// taking its own object's handle.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_License_State")]
  public static extern int License_State(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// DllImport arguments are matched by position only, so the order of the interleaved strings,
  /// ints and handles must match the native signature exactly. A swapped int and handle would still
  /// compile.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_ActivateEntity")]
  public static extern void LicenseBase_ActivateEntity(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, int jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);
  /// <summary>
  /// Same shape as ActivateEntity, with two extra strings before the trailing handles. It also
  /// returns nothing, so its outcome is not handed back by this call.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_ActivateEntityUsingOfflineActivation")]
  public static extern void LicenseBase_ActivateEntityUsingOfflineActivation(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, string jarg4, string jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, int jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);
  /// <summary>
  /// Unlike the two activation entries above, the file-based variant returns a bool directly, while
  /// its handles still come last.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_ActivateEntityUsingOfflineActivationFile")]
  public static extern bool LicenseBase_ActivateEntityUsingOfflineActivationFile(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, int jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_ApplicationIdentifier")]
  public static extern string LicenseBase_ApplicationIdentifier(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_DeactivateEntity")]
  public static extern void LicenseBase_DeactivateEntity(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_DeactivateLicenseInUserPreferences")]
  public static extern bool LicenseBase_DeactivateLicenseInUserPreferences(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_DoesMachineIDMatch")]
  public static extern bool LicenseBase_DoesMachineIDMatch(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_Entity")]
  public static extern string LicenseBase_Entity(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_EntityType")]
  public static extern int LicenseBase_EntityType(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns a raw IntPtr that no wrapper owns yet. The caller must wrap it before use and later
  /// release it through a matching delete entry, or the native object stays allocated.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_Factory")]
  public static extern global::System.IntPtr LicenseBase_Factory(string jarg1);
  /// <summary>
  /// Takes no object handle, so it is called without any LicenseBase instance and hands back a raw
  /// pointer like Factory does.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_GetDefaultVersionRetriever")]
  public static extern global::System.IntPtr LicenseBase_GetDefaultVersionRetriever();
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_GetLicenseStateAsString")]
  public static extern string LicenseBase_GetLicenseStateAsString(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns only a bool and has no out parameter, so the identifier is not handed back by this
  /// call.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_GetMachineID")]
  public static extern bool LicenseBase_GetMachineID(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_LicenseAndEvidenceFromOfflineResult")]
  public static extern bool LicenseBase_LicenseAndEvidenceFromOfflineResult(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_LoadFromLocalPreferences")]
  public static extern bool LicenseBase_LoadFromLocalPreferences(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_LoadFromPreferences")]
  public static extern bool LicenseBase_LoadFromPreferences(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The asynchronous verb returns nothing, so completion cannot be seen from this call's return.
  /// The two handles are passed last, after four strings and an int.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_PerformServerVerbAsynchronous")]
  public static extern void LicenseBase_PerformServerVerbAsynchronous(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, int jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_RefreshLicense")]
  public static extern void LicenseBase_RefreshLicense(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, int jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SaveLicenseToUserPreferences")]
  public static extern bool LicenseBase_SaveLicenseToUserPreferences(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Same layout as PerformServerVerbAsynchronous, with one more string before the two trailing
  /// handles.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_ServerRequest")]
  public static extern void LicenseBase_ServerRequest(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4, string jarg5, string jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SetBlacklisted")]
  public static extern void LicenseBase_SetBlacklisted(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Takes only the object handle; the generator itself is not passed here.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SetCustomMachineIDGeneratorFunction")]
  public static extern void LicenseBase_SetCustomMachineIDGeneratorFunction(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SetDeactivatedLicense")]
  public static extern void LicenseBase_SetDeactivatedLicense(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// C entry names cannot be overloaded, so each native overload of SetLicense gets a numbered
  /// __SWIG_ suffix. Overload 0 takes three strings after the handle.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SetLicense__SWIG_0")]
  public static extern bool LicenseBase_SetLicense__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, string jarg3, string jarg4);
  /// <summary>
  /// Overload 1 takes a handle as its second argument and then two strings, so a call must pick the
  /// suffix whose argument shape fits.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SetLicense__SWIG_1")]
  public static extern bool LicenseBase_SetLicense__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, string jarg4, string jarg5);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SetServerResponseForResultString")]
  public static extern void LicenseBase_SetServerResponseForResultString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// Writes a raw int state onto the object; the value is passed unchecked to the native side.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SetState_Debug")]
  public static extern void LicenseBase_SetState_Debug(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_State")]
  public static extern int LicenseBase_State(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// The int jarg2 selects which path's text is returned; a managed string is built from the native
  /// result.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_StringForEvidenceXPath")]
  public static extern string LicenseBase_StringForEvidenceXPath(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_StringForLicenseXPath")]
  public static extern string LicenseBase_StringForLicenseXPath(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Takes and returns raw IntPtr instead of HandleRef, so nothing keeps the wrapper of jarg1 alive
  /// during the call, and the caller must hold it itself.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_SWIGSmartPtrUpcast")]
  public static extern global::System.IntPtr LicenseBase_SWIGSmartPtrUpcast(global::System.IntPtr jarg1);
  /// <summary>
  /// Neither TestServer entry takes any argument; each returns a new managed string on every call.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_TestServerDomain")]
  public static extern string LicenseBase_TestServerDomain();
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicenseBase_TestServerService")]
  public static extern string LicenseBase_TestServerService();
  /// <summary>
  /// Licensing_ entries take no object handle first, so they run as free or static native
  /// functions. Activate passes two strings and two ints before its handle.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_Activate")]
  public static extern int Licensing_Activate(string jarg1, string jarg2, int jarg3, int jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_ActivateWithOfflineLicense")]
  public static extern int Licensing_ActivateWithOfflineLicense(string jarg1, string jarg2, int jarg3, string jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);
  /// <summary>
  /// Returns an int result code; the handle comes last, as in the other Licensing_ entries that
  /// take one.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_Deactivate")]
  public static extern int Licensing_Deactivate(string jarg1, int jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Returns a new managed string built from the native result for the given string and int.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_GetInstallationID")]
  public static extern string Licensing_GetInstallationID(string jarg1, int jarg2);
  /// <summary>
  /// Takes nothing and returns a four-byte bool marshalled to a managed bool.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_IsActivationServerReachable")]
  public static extern bool Licensing_IsActivationServerReachable();
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_LoadLicense")]
  public static extern int Licensing_LoadLicense(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Like LicenseBase_Factory, this returns an unowned raw pointer, which the caller must wrap and
  /// later release.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_LoadLicenseFromStorage")]
  public static extern global::System.IntPtr Licensing_LoadLicenseFromStorage(string jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_SetCustomMachineIDGeneratorFunction")]
  public static extern void Licensing_SetCustomMachineIDGeneratorFunction(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Only the handle of the logger object crosses the boundary; the native side keeps using that
  /// object after the call returns.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_SetLogger")]
  public static extern void Licensing_SetLogger(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_TransformEntity")]
  public static extern bool Licensing_TransformEntity(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Takes a string and an int and returns an int, with no object handle involved.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_Licensing_ValidateEntity")]
  public static extern int Licensing_ValidateEntity(string jarg1, int jarg2);
  /// <summary>
  /// Each LicensingHandler method has a plain entry, which dispatches virtually and can reach a
  /// managed override through the director. The SwigExplicit twin calls the native base
  /// implementation directly, so a base call from an override does not recurse back into itself.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_ActivateLicenseLoaded")]
  public static extern void LicensingHandler_ActivateLicenseLoaded(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_ActivateLicenseLoadedSwigExplicitLicensingHandler")]
  public static extern void LicensingHandler_ActivateLicenseLoadedSwigExplicitLicensingHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// The same plain and explicit pairing as ActivateLicenseLoaded, with the same three handles in
  /// the same order.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_ActivateOfflineLicenseLoaded")]
  public static extern void LicensingHandler_ActivateOfflineLicenseLoaded(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_ActivateOfflineLicenseLoadedSwigExplicitLicensingHandler")]
  public static extern void LicensingHandler_ActivateOfflineLicenseLoadedSwigExplicitLicensingHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Plain and explicit deactivation entries follow the same rule: the explicit one never
  /// dispatches back into managed code.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_DeactivateLicenseLoaded")]
  public static extern void LicensingHandler_DeactivateLicenseLoaded(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_DeactivateLicenseLoadedSwigExplicitLicensingHandler")]
  public static extern void LicensingHandler_DeactivateLicenseLoadedSwigExplicitLicensingHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// Registers six delegates as native callbacks for the handler in jarg1. The marshaller turns
  /// each one into a function pointer but does not keep the delegate alive after this call, so the
  /// managed side must hold references for as long as the native handler may call back.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_director_connect")]
  public static extern void LicensingHandler_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, global::Obratia.Licensing.LicensingHandler.SwigDelegateLicensingHandler_0 jarg2, global::Obratia.Licensing.LicensingHandler.SwigDelegateLicensingHandler_1 jarg3, global::Obratia.Licensing.LicensingHandler.SwigDelegateLicensingHandler_2 jarg4, global::Obratia.Licensing.LicensingHandler.SwigDelegateLicensingHandler_3 jarg5, global::Obratia.Licensing.LicensingHandler.SwigDelegateLicensingHandler_4 jarg6, global::Obratia.Licensing.LicensingHandler.SwigDelegateLicensingHandler_5 jarg7);
  /// <summary>
  /// LoadLicense also has an explicit twin below; both pass the handler handle and two more
  /// handles.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_LoadLicense")]
  public static extern void LicensingHandler_LoadLicense(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_LoadLicenseSwigExplicitLicensingHandler")]
  public static extern void LicensingHandler_LoadLicenseSwigExplicitLicensingHandler(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);
  /// <summary>
  /// The plain Logger entry may dispatch to a managed override; the message is marshalled as an
  /// ANSI string for the call only.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_Logger")]
  public static extern void LicensingHandler_Logger(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_LoggerSwigExplicitLicensingHandler")]
  public static extern void LicensingHandler_LoggerSwigExplicitLicensingHandler(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
  /// <summary>
  /// The generator result comes back as a new managed string; the explicit variant below returns
  /// the native base implementation's string.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_MachineIDGenerator")]
  public static extern string LicensingHandler_MachineIDGenerator(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_LicensingHandler_MachineIDGeneratorSwigExplicitLicensingHandler")]
  public static extern string LicensingHandler_MachineIDGeneratorSwigExplicitLicensingHandler(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// Returns a raw pointer to a new native Licensing, which delete_Licensing frees.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_new_Licensing")]
  public static extern global::System.IntPtr new_Licensing();
  /// <summary>
  /// The new native handler cannot reach managed overrides until LicensingHandler_director_connect
  /// has registered delegates for this pointer.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_new_LicensingHandler")]
  public static extern global::System.IntPtr new_LicensingHandler();
  /// <summary>
  /// Allocates a native struct tm whose fields the accessors below get and set one at a time;
  /// delete_tm frees it.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_new_tm")]
  public static extern global::System.IntPtr new_tm();
  /// <summary>
  /// Returns the response's result as an int; this is the only reader of ServerResponse in this
  /// class.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_ServerResponse_Result")]
  public static extern int ServerResponse_Result(global::System.Runtime.InteropServices.HandleRef jarg1);
  /// <summary>
  /// tm_gmtoff holds seconds east of UTC, for example 3600 for one hour east or -18000 for five
  /// hours west. Like tm_zone, it is not part of the ISO C struct tm.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_gmtoff_get")]
  public static extern int tm_tm_gmtoff_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_gmtoff_set")]
  public static extern void tm_tm_gmtoff_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_hour runs from 0 to 23.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_hour_get")]
  public static extern int tm_tm_hour_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_hour_set")]
  public static extern void tm_tm_hour_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// A positive tm_isdst means daylight saving time is in effect, zero means it is not, and a
  /// negative value means it is unknown.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_isdst_get")]
  public static extern int tm_tm_isdst_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_isdst_set")]
  public static extern void tm_tm_isdst_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_mday runs from 1 to 31 and is the only one-based field here.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_mday_get")]
  public static extern int tm_tm_mday_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_mday_set")]
  public static extern void tm_tm_mday_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_min runs from 0 to 59.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_min_get")]
  public static extern int tm_tm_min_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_min_set")]
  public static extern void tm_tm_min_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_mon is zero-based, so 0 is January and 11 is December; add 1 for the usual month number.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_mon_get")]
  public static extern int tm_tm_mon_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_mon_set")]
  public static extern void tm_tm_mon_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_sec runs from 0 to 60, where 60 allows for a leap second.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_sec_get")]
  public static extern int tm_tm_sec_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_sec_set")]
  public static extern void tm_tm_sec_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_wday counts days since Sunday, so 0 is Sunday and 6 is Saturday.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_wday_get")]
  public static extern int tm_tm_wday_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_wday_set")]
  public static extern void tm_tm_wday_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_yday counts days since the start of the year, from 0 to 365, so 0 is the first day and 365
  /// exists only in leap years.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_yday_get")]
  public static extern int tm_tm_yday_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_yday_set")]
  public static extern void tm_tm_yday_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// tm_year counts years since 1900, so the calendar year is the stored value plus 1900.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_year_get")]
  public static extern int tm_tm_year_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_year_set")]
  public static extern void tm_tm_year_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);
  /// <summary>
  /// Returns a managed copy of the time zone abbreviation stored in the struct.
  /// </summary>
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_zone_get")]
  public static extern string tm_tm_zone_get(global::System.Runtime.InteropServices.HandleRef jarg1);
  [DllImport("LicensingSWIG", EntryPoint="CSharp_tm_tm_zone_set")]
  public static extern void tm_tm_zone_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);
}}
