/*
 * Wraps a native annotation extension for media properties, which holds annotation periods. The
 * wrapper keeps its own handle and passes an upcast pointer to its base wrapper. Callers add
 * periods by start, duration and name and read them back through a non-owning enumerator. Native
 * failures are rethrown after each call.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMediaAnnotationProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base type, while this class keeps the original
  /// pointer for its own native calls.
  /// </summary>
  public CMediaAnnotationProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMediaAnnotationProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaAnnotationProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // This uses the ownership flag inherited from the base. It is cleared here before
        // base.Dispose runs, so the base receives it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaAnnotationProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMediaAnnotationProperties dibObject) {
  }

  public static CMediaAnnotationProperties Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMediaAnnotationProperties ret = new CMediaAnnotationProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialised.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMediaAnnotationProperties_Type_get();
  public object DebugProperties { get => Obratia.Dib.Module.DebugProperties.Create(this); }

  public CMediaAnnotationProperties() : this(ModulePINVOKE.new_CMediaAnnotationProperties(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddPeriod(long start, long duration, CString name) {
    // The returned Result wrapper owns its native object.
    Result ret = new Result(ModulePINVOKE.CMediaAnnotationProperties_AddPeriod(swigCPtr, start, duration, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t GetPeriods() {
    IntPtr cPtr = ModulePINVOKE.CMediaAnnotationProperties_GetPeriods(swigCPtr);
    // Ownership is false, so disposing the enumerator leaves the native enumerator in place.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMediaAnnotationPeriod_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's CProperties object in place and returns nothing.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMediaAnnotationProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
