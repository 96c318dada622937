/*
 * Wraps a native media-properties extension built from an ICC profile. Callers can get that
 * profile back and fill a CProperties collection from it. Disposal deletes the native object only
 * when this wrapper owns it, then passes on to the base class.
 */
namespace Obratia.Dib {
public
class CIccProperties : CMediaPropertiesExtension {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CIccProperties(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CIccProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CIccProperties obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Clearing the shared flag first keeps base.Dispose from deleting the same native object.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIccProperties(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  // neccessary  because C# doesn't have downcasting
  public static void AutoUpcast(ref CIccProperties dibObject) {
}

  public static CIccProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquired first because the wrapper below becomes an owner of the same native object.
    dibObject.Acquire();
    CIccProperties ret = new CIccProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {
    return ((System.ComponentModel.ICustomTypeDescriptor)Module.DebugProperties.Create(this));
  } }
  /// <summary>
  /// The profile is passed by handle; a null profile reaches native code as a zero pointer.
  /// </summary>
  public CIccProperties(CIccProfile profile) : this(ModulePINVOKE.new_CIccProperties(CIccProfile.getCPtr(profile)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CIccProfile GetProfile() {
    System.IntPtr cPtr = ModulePINVOKE.CIccProperties_GetProfile(swigCPtr);
    // Each call builds a new owning wrapper around the returned pointer, so two calls give two
    // managed objects that each need disposing.
    CIccProfile ret = (cPtr == System.IntPtr.Zero) ? null : new CIccProfile(cPtr, true);
    CIccProfile.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CIccProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code once, when the class initialises.
  /// </summary>
  public new readonly static uint Type = ModulePINVOKE.CIccProperties_Type_get();
}
}
