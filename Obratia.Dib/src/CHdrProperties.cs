/*
 * Wraps a native media-properties extension that holds two HDR descriptions, a mastering display
 * colour volume and a content light level. Each description is read and replaced through a getter
 * and setter pair. The getters return new wrappers that own the returned pointers, and the setters
 * pass the native pointer of the wrapper they are given. GetProperties hands a CProperties set to
 * native code and, unlike the element classes, returns no Result.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CHdrProperties : CMediaPropertiesExtension {
  /// <summary>
  /// This is the pointer typed as this class, kept apart from the upcast one held by the base
  /// class.
  /// </summary>
  private HandleRef swigCPtr;

  public CHdrProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CHdrProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CHdrProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the native delete under the lock, so repeated disposal frees the
    // object at most once. base.Dispose still runs afterwards.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CHdrProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CHdrProperties dibObject) {

  }

  public static CHdrProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired before its interface pointer is wrapped as owned, so this wrapper's
    // Dispose deletes through that pointer.
    dibObject.Acquire();
    CHdrProperties upcastedObject = new CHdrProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties { get { return Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The native object is created with no arguments.
  /// </summary>
  public CHdrProperties() : this(ModulePINVOKE.new_CHdrProperties(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMasteringDisplayColorVolume GetMasteringDisplayColorVolume() {
    IntPtr cPtr = ModulePINVOKE.CHdrProperties_GetMasteringDisplayColorVolume(swigCPtr);
    // Each call builds a new owning wrapper around the returned pointer, so two calls give two
    // wrappers. A zero pointer gives null, and AutoUpcast still runs.
    CMasteringDisplayColorVolume ret = (cPtr == IntPtr.Zero) ? null : new CMasteringDisplayColorVolume(cPtr, true);
    CMasteringDisplayColorVolume.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMasteringDisplayColorVolume(CMasteringDisplayColorVolume colorVolume) {
    // A null colorVolume is passed to native code as a zero pointer.
    ModulePINVOKE.CHdrProperties_SetMasteringDisplayColorVolume(swigCPtr, CMasteringDisplayColorVolume.getCPtr(colorVolume));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CContentLightLevel GetContentLightLevel() {
    IntPtr cPtr = ModulePINVOKE.CHdrProperties_GetContentLightLevel(swigCPtr);
    // This follows the same pattern as the colour volume getter: the wrapper is owning, a zero
    // pointer gives null, and each call makes a fresh wrapper.
    CContentLightLevel ret = (cPtr == IntPtr.Zero) ? null : new CContentLightLevel(cPtr, true);
    CContentLightLevel.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetContentLightLevel(CContentLightLevel lightLevel) {
    ModulePINVOKE.CHdrProperties_SetContentLightLevel(swigCPtr, CContentLightLevel.getCPtr(lightLevel));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// There is no Result here, so failures reach the caller only as a rethrown pending exception.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CHdrProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new static readonly uint Type = ModulePINVOKE.CHdrProperties_Type_get();
}

}
