/*
 * Wraps native audio channel-coding properties, a media-properties extension that records a bit
 * depth and can carry a further extension for each channel. AddExtension attaches an extension to
 * a channel index, GetExtension reads one back as an owning wrapper, and GetExtensions exposes the
 * native list without taking ownership. GetProperties overrides the base member and fills a
 * CProperties supplied by the caller from the native object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioChannelCodingProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the extension type, and this class keeps the
  /// original for its own calls.
  /// </summary>
  public CAudioChannelCodingProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioChannelCodingProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CAudioChannelCodingProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the shared owner flag before base.Dispose runs, so only the derived delete happens. The
  /// base still resets its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAudioChannelCodingProperties(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
  }

  /// <summary>
  /// Declared new to hide the base AutoUpcast for this type. It leaves the reference unchanged.
  /// </summary>
  public static new void AutoUpcast(ref CAudioChannelCodingProperties dibObject)
  {
    // empty upcast
  }

  /// <summary>
  /// Returns null for null. Otherwise it acquires the source and builds an owning wrapper over its
  /// CObject interface pointer, without checking the type.
  /// </summary>
  public static new CAudioChannelCodingProperties Upcast(CObject dibObject)
  {
      if (dibObject == null) {
        return null;
      }
      dibObject.Acquire();
      CAudioChannelCodingProperties derivedObject = new CAudioChannelCodingProperties(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref derivedObject);
      return derivedObject;
  }

  public new object DebugProperties {
    get {
	    return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native object holding bitDepth. GetBitDepth later returns the value the
  /// native object reports.
  /// </summary>
  public CAudioChannelCodingProperties(int bitDepth) : this(ModulePINVOKE.new_CAudioChannelCodingProperties(bitDepth), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddExtension(int channel, CMediaPropertiesExtension extension) {
    Result ret = new Result(ModulePINVOKE.CAudioChannelCodingProperties_AddExtension(swigCPtr, channel, CMediaPropertiesExtension.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer gives null, and any other pointer gives an owning
  /// CMediaPropertiesExtension wrapper.
  /// </summary>
  public CMediaPropertiesExtension GetExtension(int channel) {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioChannelCodingProperties_GetExtension(swigCPtr, channel);
    CMediaPropertiesExtension ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMediaPropertiesExtension(cPtr, true);
    CMediaPropertiesExtension.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list is wrapped with ownership false, so this object's native side keeps the list.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t GetExtensions() {
    IntPtr cPtr = ModulePINVOKE.CAudioChannelCodingProperties_GetExtensions(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMediaPropertiesExtension_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitDepth() {
    int ret = ModulePINVOKE.CAudioChannelCodingProperties_GetBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the properties object passed in instead of returning a new one. A null argument
  /// becomes a zero pointer.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CAudioChannelCodingProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code once, at type initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAudioChannelCodingProperties_Type_get();
}

}
