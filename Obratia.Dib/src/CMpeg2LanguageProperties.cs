namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps native language properties built from a language descriptor. Native errors left pending
/// are rethrown after each call.
/// </summary>
public class CMpeg2LanguageProperties : CMediaPropertiesExtension {
  private new HandleRef swigCPtr;
  
  public CMpeg2LanguageProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2LanguageProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2LanguageProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if ((swigCPtr.Handle != IntPtr.Zero) && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMpeg2LanguageProperties(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2LanguageProperties dibObject) {
  }


  /// <summary>Performs an unchecked cast from CObject to CMpeg2LanguageProperties. It is the responsibility of the caller to only use this method for objects which are of type CMpeg2LanguageProperties or types which derive from CMpeg2LanguageProperties.</summary>
  /// <param name="dibObject">The specified object.</param>
  /// <returns> An object of type CMpeg2LanguageProperties, or null if the parameter was null.</returns>
  public static CMpeg2LanguageProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    var var = new CMpeg2LanguageProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref var);
    return var;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A null descriptor is passed to native as a null pointer and is not rejected here.
  /// </summary>
  public CMpeg2LanguageProperties(CMpeg2LanguageDescriptor descriptor) : this(ModulePINVOKE.new_CMpeg2LanguageProperties(CMpeg2LanguageDescriptor.getCPtr(descriptor)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is void, so a failure can only surface as a pending native exception.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg2LanguageProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is read once from the native library when the type initialises.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2LanguageProperties_Type_get();
}

}
