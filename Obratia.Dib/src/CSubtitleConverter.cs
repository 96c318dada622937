/*
 * Wraps a native subtitle converter as a subclass of CSubtitleTransformFilter. The base class is
 * given an upcast pointer, and this class keeps the converter's own pointer for its native calls.
 * Disposal deletes the converter first and then hands off to the base class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleConverter : CSubtitleTransformFilter {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes the base an upcast pointer from CSubtitleConverter_SWIGUpcast, while this class keeps
  /// the original cPtr for its own calls.
  /// </summary>
  public CSubtitleConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is the base class's field. Clearing it before base.Dispose means a base that tests
  /// the same flag will not delete the object a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSubtitleConverter dibObject) {
  }

  public static CSubtitleConverter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    // Acquires the source, then builds an owning converter wrapper over its CObject interface
    // pointer. Null input gives null.
    CSubtitleConverter __ret = new CSubtitleConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref __ret);
    return __ret;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }


  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleConverter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void ProcessSample(CSubtitleSample inputSample) {
    ModulePINVOKE.CSubtitleConverter_ProcessSample(swigCPtr, CSubtitleSample.getCPtr(inputSample));
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like ProcessSample, passes the sample by native pointer; a null sample arrives as a zero
  /// pointer.
  /// </summary>
  public virtual void Convert(CSubtitleSample inputSample) {
    ModulePINVOKE.CSubtitleConverter_Convert(swigCPtr, CSubtitleSample.getCPtr(inputSample));
    if (ModulePINVOKE.SWIGPendingException.Pending)
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from the native side when the class is initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSubtitleConverter_Type_get();
}

}
