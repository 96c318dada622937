namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stream properties extension holding the Dolby Vision decoder configuration and enhancement-layer
/// decoder configurations.
/// </summary>
public class CDolbyVisionStreamProperties : CMediaPropertiesExtension {
  /// <summary>
  /// Pointer to the derived native object. The base holds the pointer converted by SWIGUpcast,
  /// which can be a different address.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public CDolbyVisionStreamProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDolbyVisionStreamProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(CDolbyVisionStreamProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the base's field. Clearing it before base.Dispose means the base sees the
        // object as no longer owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyVisionStreamProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock even when this pointer is already zero, so the base runs on every
      // Dispose.
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CDolbyVisionStreamProperties dibObject) {
  }

  public static new CDolbyVisionStreamProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    // The wrapper is created as owner, so the Acquire supplies the reference that it later gives
    // up.
    CDolbyVisionStreamProperties ret = new CDolbyVisionStreamProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Read once from native code when the type is initialized, not on each access.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDolbyVisionStreamProperties_Type_get();

  public CDolbyVisionStreamProperties() : this(ModulePINVOKE.new_CDolbyVisionStreamProperties__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This constructor creates an instance of the Dolby Vision Stream which will contain the Dolby Vision Decoder configuration passed.
  /// </summary>
  /// <param name="decoder">Mpeg4Dolby Vision Decoder configuration.</param>
  public CDolbyVisionStreamProperties(SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration decoder) : this(ModulePINVOKE.new_CDolbyVisionStreamProperties__SWIG_1(SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration.getCPtr(decoder)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method returns the Dolby Vision Stream configuration.
  /// </summary>
  /// <returns>Mpeg4Dolby Vision Decoder configuration.</returns>
  public SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration GetDecoderConfiguration() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionStreamProperties_GetDecoderConfiguration(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method sets the Dolby Vision Stream configuration.
  /// </summary>
  /// <param name="decoder">Mpeg4Dolby Vision Decoder configuration.</param>
  public void SetDecoderConfiguration(SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration decoder) {
    ModulePINVOKE.CDolbyVisionStreamProperties_SetDecoderConfiguration(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4DolbyVisionDecoderConfiguration.getCPtr(decoder));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method sets the Avc Decoder Configuration (AVCC Box) for Dolby Vision  Enhancement layer streams.
  /// </summary>
  /// <param name="decoder">Mpeg4Avc Decoder configuration</param>
  public void SetElDecoderConfiguration(CMpeg4AvcDecoderConfiguration decoder) {
    // Chosen by the static type of the argument; AVC and HEVC use separate native entries.
    ModulePINVOKE.CDolbyVisionStreamProperties_SetElDecoderConfiguration__SWIG_0(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(decoder));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method sets the Hevc Decoder Configuration (HVCC Box) for Dolby Vision Enhancement layer streams.
  /// </summary>
  /// <param name="decoder">Mpeg4Hevc Decoder configuration</param>
  public void SetElDecoderConfiguration(CMpeg4HevcDecoderConfiguration decoder) {
    ModulePINVOKE.CDolbyVisionStreamProperties_SetElDecoderConfiguration__SWIG_1(swigCPtr, CMpeg4HevcDecoderConfiguration.getCPtr(decoder));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CDolbyVisionStreamProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
