/*
 * Wraps a native MPEG audio properties object in a managed class, forwarding each call through
 * ModulePINVOKE and rethrowing any exception the native side left pending. Each instance keeps a
 * handle to its own native pointer, while the base class receives the upcast pointer. When the
 * instance owns that memory, Dispose deletes the native object and clears the handle. Instances
 * come from the header constructor, from the two Create overloads that read a byte buffer, or from
 * Upcast of an existing CObject.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegAudioProperties : CMediaPropertiesExtension {
  /// <summary>
  /// This class's own native pointer, kept apart from the upcast pointer held by the base class.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpegAudioProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegAudioProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegAudioProperties obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a second Dispose call cannot delete the
        // native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAudioProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed whether or not this wrapper owned the native object.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpegAudioProperties dibObject) {
  }

  public static CMpegAudioProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire is called first because the new wrapper is created as owner and will delete its
    // pointer on Dispose, separately from dibObject.
    dibObject.Acquire();
    var derived = new CMpegAudioProperties(dibObject.GetInterfaceCPtr().Handle, true); AutoUpcast(ref derived);
    return derived;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static readonly uint Type = ModulePINVOKE.CMpegAudioProperties_Type_get();
  public static Result Create(CByteArray buffer, out CMpegAudioProperties properties) {
    // Unmanaged slot for the out pointer, zeroed so that if the native call writes nothing,
    // properties ends up null.
    IntPtr p0 = Marshal.AllocHGlobal(8);
    HandleRef p0_h = new HandleRef(p0, p0);
    Marshal.WriteIntPtr(p0, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegAudioProperties_Create__SWIG_0(CByteArray.getCPtr(buffer), p0_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs in finally, so properties is assigned even when a pending exception is thrown.
      IntPtr cPtr = Marshal.ReadIntPtr(p0);
      Marshal.FreeHGlobal(p0);
      if (cPtr == IntPtr.Zero) properties = null; else { properties = new CMpegAudioProperties(cPtr, true); AutoUpcast(ref properties); }
    }
  }

  public static CMpegAudioProperties Create(CByteArray buffer) {
    IntPtr cPtr = ModulePINVOKE.CMpegAudioProperties_Create__SWIG_1(CByteArray.getCPtr(buffer));
    var ret = (cPtr == IntPtr.Zero) ? null : new CMpegAudioProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new native object is owned by this wrapper.
  /// </summary>
  public CMpegAudioProperties(CMpegAudioHeader header) : this(ModulePINVOKE.new_CMpegAudioProperties(CMpegAudioHeader.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAudioProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegAudioHeader GetHeader() {
    IntPtr cPtr = ModulePINVOKE.CMpegAudioProperties_GetHeader(swigCPtr);
    var ret = (cPtr == IntPtr.Zero) ? null : new CMpegAudioHeader(cPtr, true);
    CMpegAudioHeader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVersion() {
    byte ret = ModulePINVOKE.CMpegAudioProperties_GetVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLayer() {
    byte ret = ModulePINVOKE.CMpegAudioProperties_GetLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpegAudioProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
