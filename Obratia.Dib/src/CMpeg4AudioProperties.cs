/*
 * Wraps a native MPEG-4 audio properties object through P/Invoke calls, keeping its own handle to
 * the native pointer while the base class gets the upcast pointer. Instances come from the
 * constructors, from Create parsing a byte buffer, or from Upcast of a generic object. Every
 * native call is followed by a check that rethrows any exception the native side left pending.
 * Methods with out parameters hand native code an 8-byte pointer slot and wrap whatever non-zero
 * pointer it writes back as an owning object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4AudioProperties : CDecoderSpecificProperties {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while this class keeps the
  /// original cPtr for its own native calls.
  /// </summary>
  public CMpeg4AudioProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4AudioProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4AudioProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete and the handle is zeroed afterwards, so a second
    // Dispose skips the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AudioProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4AudioProperties dibObject)
  {
    // Currently, no inheritance to detect for this class.
  }

  public static CMpeg4AudioProperties Upcast(CObject dibObject)
  {
    if(dibObject == null) return null;
    dibObject.Acquire();
    // The new wrapper is created with ownership set, so its Dispose deletes the interface pointer;
    // Acquire is called on the source object just before.
    CMpeg4AudioProperties upcastDibObject = new CMpeg4AudioProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastDibObject);
    return upcastDibObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static Result Create(CByteArray buffer, out CMpeg4AudioProperties properties) {
    // The slot holds one pointer and is zeroed first, so if native code writes nothing the finally
    // block sets properties to null.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swigTempHandle = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result result = new Result(ModulePINVOKE.CMpeg4AudioProperties_Create(CByteArray.getCPtr(buffer), swigTempHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return result;
    } finally {
      // Because this runs in finally, the slot is freed and the out parameter is assigned even
      // when a pending exception is thrown.
      IntPtr swigTempPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigTempPtr == IntPtr.Zero) {
        properties = null;
      } else {
        properties = new CMpeg4AudioProperties(swigTempPtr, true);
        AutoUpcast(ref properties);
      }
    }
  }

  public CMpeg4AudioProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig config) : this(ModulePINVOKE.new_CMpeg4AudioProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig.getCPtr(config)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig GetAudioSpecificConfig() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AudioProperties_GetAudioSpecificConfig(swigCPtr);
    // Wrapped with ownership false, so disposing the returned wrapper never deletes the config,
    // and a zero pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelCount() {
    int ret = ModulePINVOKE.CMpeg4AudioProperties_GetChannelCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSamplingFrequency() {
    int ret = ModulePINVOKE.CMpeg4AudioProperties_GetSamplingFrequency(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetDecoderSpecificInfo(out CByteArray buffer) {
    // Same slot pattern as Create: a zero result leaves buffer null, otherwise an owning
    // CByteArray wraps the pointer.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef swigTempHandle = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result result = new Result(ModulePINVOKE.CMpeg4AudioProperties_GetDecoderSpecificInfo(swigCPtr, swigTempHandle), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return result;
    } finally {
      IntPtr swigTempPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (swigTempPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(swigTempPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMpeg4AudioProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read once from native code when the class is first initialized.
  /// </summary>
  public readonly static uint Type = (uint)ModulePINVOKE.CMpeg4AudioProperties_Type_get();
}
}
