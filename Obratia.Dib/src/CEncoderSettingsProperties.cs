/*
 * Wraps a native encoder-settings properties object that is created from a CString. It can return
 * its settings as a CString or copy them into a CProperties collection. Construction, disposal and
 * upcasting use the same handle-and-ownership pattern as the other property extensions, and native
 * errors are rethrown after each call.
 */
namespace Obratia.Dib {
  using global::System;
  using global::System.Runtime.InteropServices;
  
  /// <summary>
  /// <para>This properties object is used to store the encoder settings.</para>
  /// </summary>
  public class CEncoderSettingsProperties : CMediaPropertiesExtension {
    private HandleRef swigCPtr;

    public CEncoderSettingsProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CEncoderSettingsProperties_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CEncoderSettingsProperties obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CEncoderSettingsProperties(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static void AutoUpcast(ref CEncoderSettingsProperties dibObject) {
      
    }

    public static CEncoderSettingsProperties Upcast(CObject dibObject) {
      if (dibObject == null) {
        return null;
      }

      // A reference is taken before the owning wrapper is built, matching the ownership that
      // wrapper claims.
      dibObject.Acquire();
      CEncoderSettingsProperties p__1 = new CEncoderSettingsProperties(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref p__1);
      return p__1;
    }

    public object DebugProperties {
      get {
        return Module.DebugProperties.Create(this);
      }
    }

    /// <summary>
    /// Native type identifier, read once when the type is initialized.
    /// </summary>
    public static readonly uint Type = ModulePINVOKE.CEncoderSettingsProperties_Type_get();
    /// <summary>
    /// The CString is passed as a native handle, and null becomes a zero handle. The new native
    /// object is owned by this wrapper.
    /// </summary>
    public CEncoderSettingsProperties(CString name) : this(ModulePINVOKE.new_CEncoderSettingsProperties(CString.getCPtr(name)), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new owning CString per call; a zero pointer from native code gives null.
    /// </summary>
    public CString GetSettings() {
      IntPtr cPtr = ModulePINVOKE.CEncoderSettingsProperties_GetSettings(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Writes into the supplied properties object instead of returning one.
    /// </summary>
    public override void GetProperties(CProperties properties) {
      ModulePINVOKE.CEncoderSettingsProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}
