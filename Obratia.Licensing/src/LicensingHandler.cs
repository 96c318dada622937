/*
 * Wraps a native licensing handler object in a managed class whose virtual methods either forward
 * to native code or, when a derived class overrides them, are called back from native code. The
 * public constructor creates and owns the native object, then registers delegates for each
 * overridden method. One reflection check decides both which delegates are registered and which
 * native entry each virtual method calls. Disposal frees the native object only when this wrapper
 * owns it.
 */
#pragma warning disable 1591
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class LicensingHandler : IDisposable {
  /// <summary>
  /// The native pointer is held in a HandleRef, which keeps this wrapper reachable for the whole of
  /// each native call that receives it. It is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native object. It is cleared before the delete, so a second
  /// Dispose cannot free the object twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Delegates handed to native code are kept in fields so the garbage collector does not reclaim
  /// them while native code may still call through them. A field stays null when its method is not
  /// overridden.
  /// </summary>
  private SwigDelegateLicensingHandler_0 swigDelegate0;
  private SwigDelegateLicensingHandler_1 swigDelegate1;
  private SwigDelegateLicensingHandler_2 swigDelegate2;
  private SwigDelegateLicensingHandler_3 swigDelegate3;
  private SwigDelegateLicensingHandler_4 swigDelegate4;
  private SwigDelegateLicensingHandler_5 swigDelegate5;

  /// <summary>
  /// Wraps an existing pointer without registering any callback delegates; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  internal LicensingHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LicensingHandler obj) {
    // A null wrapper maps to a zero pointer, so native functions receive null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~LicensingHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes Dispose calls on one instance, such as an explicit Dispose racing the
    // finalizer. The zero check makes every call after the first a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LicensingSWIGPINVOKE.delete_LicensingHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Picks the native entry by whether the runtime type overrides this method. With an override,
  /// this body runs only through base.LoadLicense and uses the explicit entry; otherwise it uses
  /// the plain one. The three methods below follow the same pattern.
  /// </summary>
  public virtual void LoadLicense(ServerResponse response, License license) {
    if (SwigDerivedClassHasMethod("LoadLicense", swigMethodTypes0))
      LicensingSWIGPINVOKE.LicensingHandler_LoadLicenseSwigExplicitLicensingHandler(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
    else
      LicensingSWIGPINVOKE.LicensingHandler_LoadLicense(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
  }

  public virtual void ActivateLicenseLoaded(ServerResponse response, License license) {
    if (SwigDerivedClassHasMethod("ActivateLicenseLoaded", swigMethodTypes1))
      LicensingSWIGPINVOKE.LicensingHandler_ActivateLicenseLoadedSwigExplicitLicensingHandler(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
    else
      LicensingSWIGPINVOKE.LicensingHandler_ActivateLicenseLoaded(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
  }

  public virtual void DeactivateLicenseLoaded(ServerResponse response, License license) {
    if (SwigDerivedClassHasMethod("DeactivateLicenseLoaded", swigMethodTypes2))
      LicensingSWIGPINVOKE.LicensingHandler_DeactivateLicenseLoadedSwigExplicitLicensingHandler(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
    else
      LicensingSWIGPINVOKE.LicensingHandler_DeactivateLicenseLoaded(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
  }

  public virtual void ActivateOfflineLicenseLoaded(ServerResponse response, License license) {
    if (SwigDerivedClassHasMethod("ActivateOfflineLicenseLoaded", swigMethodTypes3))
      LicensingSWIGPINVOKE.LicensingHandler_ActivateOfflineLicenseLoadedSwigExplicitLicensingHandler(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
    else
      LicensingSWIGPINVOKE.LicensingHandler_ActivateOfflineLicenseLoaded(swigCPtr, ServerResponse.getCPtr(response), License.getCPtr(license));
  }

  public virtual void Logger(string logMessage) {
    if (SwigDerivedClassHasMethod("Logger", swigMethodTypes4)) LicensingSWIGPINVOKE.LicensingHandler_LoggerSwigExplicitLicensingHandler(swigCPtr, logMessage); else LicensingSWIGPINVOKE.LicensingHandler_Logger(swigCPtr, logMessage);
    // Only this method checks for an exception the native side recorded during the call, and
    // rethrows it here as a managed exception.
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string MachineIDGenerator() {
    return (SwigDerivedClassHasMethod("MachineIDGenerator", swigMethodTypes5)) ? LicensingSWIGPINVOKE.LicensingHandler_MachineIDGeneratorSwigExplicitLicensingHandler(swigCPtr) : LicensingSWIGPINVOKE.LicensingHandler_MachineIDGenerator(swigCPtr);
  }

  /// <summary>
  /// Creates a native object this wrapper owns, then registers callbacks. The order matters because
  /// SwigDirectorConnect passes swigCPtr, which only the chained constructor sets.
  /// </summary>
  public LicensingHandler() : this(LicensingSWIGPINVOKE.new_LicensingHandler(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds delegates only for methods a derived type overrides. It passes all six, nulls included,
  /// to native code in a fixed slot order that must match the delegate fields 0 to 5.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("LoadLicense", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateLicensingHandler_0(SwigDirectorMethodLoadLicense);
    if (SwigDerivedClassHasMethod("ActivateLicenseLoaded", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateLicensingHandler_1(SwigDirectorMethodActivateLicenseLoaded);
    if (SwigDerivedClassHasMethod("DeactivateLicenseLoaded", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateLicensingHandler_2(SwigDirectorMethodDeactivateLicenseLoaded);
    if (SwigDerivedClassHasMethod("ActivateOfflineLicenseLoaded", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateLicensingHandler_3(SwigDirectorMethodActivateOfflineLicenseLoaded);
    if (SwigDerivedClassHasMethod("Logger", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateLicensingHandler_4(SwigDirectorMethodLogger);
    if (SwigDerivedClassHasMethod("MachineIDGenerator", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateLicensingHandler_5(SwigDirectorMethodMachineIDGenerator);
    LicensingSWIGPINVOKE.LicensingHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  /// <summary>
  /// Looks up the method by exact name and parameter types on the runtime type, including
  /// non-public instance methods. Example: in a subclass overriding Logger(string), DeclaringType
  /// is that subclass, so the result is true. On a plain LicensingHandler, DeclaringType is
  /// LicensingHandler itself, and IsSubclassOf returns false for the same type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(LicensingHandler));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Callback entry from native code, and the pattern for the three methods below. Zero pointers
  /// become null arguments; other pointers are wrapped with the ownership argument set to true
  /// before the virtual method is called.
  /// </summary>
  private void SwigDirectorMethodLoadLicense(IntPtr response, IntPtr license) {
    LoadLicense((response == IntPtr.Zero) ? null : new ServerResponse(response, true), (license == IntPtr.Zero) ? null : new License(license, true));
  }

  private void SwigDirectorMethodActivateLicenseLoaded(IntPtr response, IntPtr license) {
    ActivateLicenseLoaded((response == IntPtr.Zero) ? null : new ServerResponse(response, true), (license == IntPtr.Zero) ? null : new License(license, true));
  }

  private void SwigDirectorMethodDeactivateLicenseLoaded(IntPtr response, IntPtr license) {
    DeactivateLicenseLoaded((response == IntPtr.Zero) ? null : new ServerResponse(response, true), (license == IntPtr.Zero) ? null : new License(license, true));
  }

  private void SwigDirectorMethodActivateOfflineLicenseLoaded(IntPtr response, IntPtr license) {
    ActivateOfflineLicenseLoaded((response == IntPtr.Zero) ? null : new ServerResponse(response, true), (license == IntPtr.Zero) ? null : new License(license, true));
  }

  private void SwigDirectorMethodLogger(string logMessage) {
    Logger(logMessage);
  }

  private string SwigDirectorMethodMachineIDGenerator() {
    return MachineIDGenerator();
  }

  /// <summary>
  /// Delegate signatures for the native callback slots. Pointer arguments arrive raw and are
  /// wrapped by the director methods above.
  /// </summary>
  public delegate void SwigDelegateLicensingHandler_0(IntPtr response, IntPtr license);
  public delegate void SwigDelegateLicensingHandler_1(IntPtr response, IntPtr license);
  public delegate void SwigDelegateLicensingHandler_2(IntPtr response, IntPtr license);
  public delegate void SwigDelegateLicensingHandler_3(IntPtr response, IntPtr license);
  public delegate void SwigDelegateLicensingHandler_4(string logMessage);
  public delegate string SwigDelegateLicensingHandler_5();

  /// <summary>
  /// Parameter type lists for the reflection lookup, one per overridable method, in the same index
  /// order as the delegates. The empty array matches the parameterless MachineIDGenerator.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ServerResponse), typeof(License) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(ServerResponse), typeof(License) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(ServerResponse), typeof(License) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(ServerResponse), typeof(License) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes5 = new Type[] {  };
}

}
#pragma warning restore 1591
