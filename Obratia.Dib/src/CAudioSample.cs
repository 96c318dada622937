/*
 * Wraps a native audio sample in a managed class within the CMediaSample hierarchy and forwards
 * each call through ModulePINVOKE using the stored native handle. Instances come either from
 * native constructors, which the wrapper owns, or from Upcast on an existing CObject. After every
 * native call, an error recorded on the native side is rethrown as a managed exception before the
 * result is returned. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioSample : CMediaSample {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CAudioSample_SWIGUpcast, while this level
  /// keeps the unconverted pointer for its own native calls.
  /// </summary>
  public CAudioSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle after it make a repeated Dispose
  /// skip the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAudioSample dibObject) {
  }

  new public static CAudioSample Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire runs before the interface pointer is wrapped with cMemoryOwn true, because the new
    // wrapper calls delete_CAudioSample when it is disposed.
    dibObject.Acquire();
    CAudioSample ret = new CAudioSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties {
    get { return Module.DebugProperties.Create(this);}
  }

  public CAudioSample(CAudioSample sample) : this(ModulePINVOKE.new_CAudioSample__SWIG_0(CAudioSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CAudioSample() : this(ModulePINVOKE.new_CAudioSample__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CAudioSample(long duration) : this(ModulePINVOKE.new_CAudioSample__SWIG_2(duration), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioSample_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPackets(CAudioProperties properties) {
    int ret = ModulePINVOKE.CAudioSample_GetPackets(swigCPtr, CAudioProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CAudioSample_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CAudioSample_Type_get();
}

}
