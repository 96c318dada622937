/*
 * Wraps a native media-properties extension that holds a starting time code and a time-code rate.
 * It is built from a CTimeCode and a Rational64, and the two getters read those values back.
 * GetProperties overrides the base version and hands native code a CProperties to fill. Each call
 * uses the stored handle and rethrows any pending native error. Dispose deletes the native object
 * only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioTimeCodeProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  public CAudioTimeCodeProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioTimeCodeProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null
  /// pointer.
  /// </summary>
  public static HandleRef getCPtr(CAudioTimeCodeProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn first and zeroing the handle afterwards make a second Dispose call skip
  /// the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioTimeCodeProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAudioTimeCodeProperties dibObject) {
  }

  new public static CAudioTimeCodeProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAudioTimeCodeProperties ret = new CAudioTimeCodeProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties {
    get { return Module.DebugProperties.Create(this);}
  }

  public CAudioTimeCodeProperties(CTimeCode starting_timecode, Rational64 timecode_rate) : this(ModulePINVOKE.new_CAudioTimeCodeProperties(CTimeCode.getCPtr(starting_timecode), Rational64.getCPtr(timecode_rate)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned pointer is wrapped with ownership and is not checked for zero, so the caller
  /// always gets a non-null CTimeCode that owns the returned native object.
  /// </summary>
  public CTimeCode GetStartingTimeCode() {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CAudioTimeCodeProperties_GetStartingTimeCode(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rate is wrapped the same way, as an owned Rational64 with no zero check.
  /// </summary>
  public Rational64 GetTimeCodeRate() {
    Rational64 ret = new Rational64(ModulePINVOKE.CAudioTimeCodeProperties_GetTimeCodeRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CAudioTimeCodeProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CAudioTimeCodeProperties_Type_get();
}

}
