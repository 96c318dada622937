namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The DIB object type used for SDI devices
/// </summary>
public class CSdiOutputStream : CDeviceOutputStream {
  private HandleRef swigCPtr;

  public CSdiOutputStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSdiOutputStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSdiOutputStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This follows the same ownership rule as the other wrappers: only an owning wrapper deletes the
  /// native stream, and only once, because swigCMemOwn is cleared first.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSdiOutputStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSdiOutputStream dibObject) {
  }

  /// <summary>
  /// The extra reference taken here is released when the returned owning wrapper is disposed.
  /// </summary>
  public static CSdiOutputStream Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSdiOutputStream typedObject = new CSdiOutputStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref typedObject);
    return typedObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The emit mode accessors take and return a raw byte, so cast these values to byte. A byte
  /// outside 0..2 is not rejected here.
  /// </summary>
  public enum AncillaryDataEmitMode {
    Off = 0,
    WriteToVANC = 1,
    FirmwareAncInserter = 2
  }

  /// <summary>
  /// This is read from the native library once, when the class is initialised. It is the value to
  /// pass to IsType for this stream type.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSdiOutputStream_Type_get();
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSdiOutputStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Detach() {
    ModulePINVOKE.CSdiOutputStream_Detach(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Current state of VANC flushing policy on Stop
  /// </summary>
  /// <returns>Flush on Stop enabled state (on by default)</returns>
  public virtual bool GetFlushOnStop() {
    bool ret = ModulePINVOKE.CSdiOutputStream_GetFlushOnStop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Flush on Stop state: enabled or disabled
  /// <param name="enabled">True - flush on stop, False - do not flush on stop</param></summary>
  /// <returns>Result status code</returns>
  public virtual Result SetFlushOnStop(bool enabled) {
    Result ret = new Result(ModulePINVOKE.CSdiOutputStream_SetFlushOnStop(swigCPtr, enabled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Timecode data insertion state: enabled or disabled
  /// </summary>
  /// <returns>enabled - return true if enabled, false if disabled</returns>
  public virtual bool GetTimecodeDataEnabled() {
    bool ret = ModulePINVOKE.CSdiOutputStream_GetTimecodeDataEnabled(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enables or disables inserting timecode data using available SMPTE-12M VANC packets
  /// </summary>
  /// <param name="enabled">When true, SMPTE-12M timecode data is inserted into the VANC stream</param>
  /// <returns>Result status code</returns>
  public virtual Result SetTimecodeDataEnabled(bool enabled) {
    Result ret = new Result(ModulePINVOKE.CSdiOutputStream_SetTimecodeDataEnabled(swigCPtr, enabled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Retrieves ANC Data Emit Mode, which determines how ANC data is being inserted - and if it is transmitted at all.
  /// </summary>
  /// <returns>ANC data emit mode</returns>
  public virtual byte GetAncillaryDataEmitMode() {
    byte ret = ModulePINVOKE.CSdiOutputStream_GetAncillaryDataEmitMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Sets ANC Data Emit Mode, which determines how ANC data is being inserted - and if it is transmitted at all.
  /// </summary>
  /// <param name="ancEmitMode">Emit mode</param>
  /// <returns>Result status code</returns>
  public virtual Result SetAncillaryDataEmitMode(byte ancEmitMode) {
    // No range check is done on the managed side. The native call judges ancEmitMode and reports
    // it through the Result.
    Result ret = new Result(ModulePINVOKE.CSdiOutputStream_SetAncillaryDataEmitMode(swigCPtr, ancEmitMode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieve the static HDR properties that are defined in the video format
  /// </summary>
  /// <returns>HDR static info, or NULL if no HDR present or device is not ready</returns>
  public virtual CHdrProperties GetHdrProperties() {
    IntPtr cPtr = ModulePINVOKE.CSdiOutputStream_GetHdrProperties(swigCPtr);
    // The wrapper owns the returned properties, so the caller must dispose it when it is not null.
    CHdrProperties ret = (cPtr == IntPtr.Zero) ? null : new CHdrProperties(cPtr, true);
    CHdrProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Set HDR static properties on the device
  /// </summary>
  /// <param name="hdrProperties">desired HDR properties, May be NULL - in this case sign of HDR remains after this call and also after device restart (stop/start)</param>
  /// <returns>Returns Result.OK if device has been configured successfully, Result.NotReady if device hasn't been opened or bound to a channel</returns>
  public virtual Result SetHdrProperties(CHdrProperties hdrProperties) {
    // A null argument is passed as a zero pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CSdiOutputStream_SetHdrProperties(swigCPtr, CHdrProperties.getCPtr(hdrProperties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is static and needs no device. It only inspects the given video properties.
  /// </summary>
  public static bool IsHdrMode(CVideoProperties properties) {
    bool ret = ModulePINVOKE.CSdiOutputStream_IsHdrMode(CVideoProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Use the provided sample for filler and playloop
  /// </summary>
  /// <param name="sample">video sample to use</param>
  /// <returns>Result status code</returns>
  public virtual Result SetDefaultVideoSample(CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CSdiOutputStream_SetDefaultVideoSample(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
