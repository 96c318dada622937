/*
 * Wraps a native Dolby Vision properties object in a managed class that keeps its own handle to
 * the native pointer, while the base class holds the upcast pointer. The constructors create the
 * native object through ModulePINVOKE and own it. Upcast instead wraps the interface pointer of an
 * existing CObject. After each native call, any pending native exception is rethrown in managed
 * code. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDolbyVisionProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and this class keeps the original one; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  public CDolbyVisionProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDolbyVisionProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDolbyVisionProperties obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
    // managed NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose under the lock cannot
          // delete twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyVisionProperties(swigCPtr);
        }
        // The zeroed handle makes any later Dispose skip this block entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CDolbyVisionProperties dibObject)
  {
    // derived class names:  none
  }

  public static CDolbyVisionProperties Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    // Acquire is called before the pointer is wrapped with ownership set to true, pairing the new
    // owning wrapper with an extra acquisition on dibObject.
    dibObject.Acquire();
    CDolbyVisionProperties derived = new CDolbyVisionProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties => Module.DebugProperties.Create(this);

  /// <summary>
  /// These values are read from native code once, when the type is first initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CDolbyVisionProperties_Type_get();
  public readonly static uint DOVI = ModulePINVOKE.CDolbyVisionProperties_DOVI_get();
  public readonly static uint LIVE = ModulePINVOKE.CDolbyVisionProperties_LIVE_get();
  public readonly static uint PHDR = ModulePINVOKE.CDolbyVisionProperties_PHDR_get();
  public readonly static uint ISXD = ModulePINVOKE.CDolbyVisionProperties_ISXD_get();
  public CDolbyVisionProperties(uint container) : this(ModulePINVOKE.new_CDolbyVisionProperties__SWIG_0(container), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDolbyVisionProperties() : this(ModulePINVOKE.new_CDolbyVisionProperties__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDolbyVisionProperties(SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData value) : this(ModulePINVOKE.new_CDolbyVisionProperties__SWIG_2(SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData.getCPtr(value)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetContainer() {
    uint ret = ModulePINVOKE.CDolbyVisionProperties_GetContainer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData GetGlobalData() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionProperties_GetGlobalData(swigCPtr);
    // A zero pointer becomes null; otherwise the wrapper does not own the data, so disposing it
    // leaves the data held by this object intact.
    SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGlobalData(SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData globalData) {
    ModulePINVOKE.CDolbyVisionProperties_SetGlobalData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDolbyVisionGlobalData.getCPtr(globalData));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetProperties(CProperties properties) {
    // Writes this object's values into the supplied properties collection rather than returning a
    // new one.
    ModulePINVOKE.CDolbyVisionProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
