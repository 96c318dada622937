/*
 * Wraps native MXF container properties as an extension of CContainerPropertiesExtension. One
 * Create overload builds an instance from an MXF reader, the other from a writer plus a picture
 * element. Getters then expose the MXF properties and the header and footer partitions. They also
 * expose descriptive metadata and the random index pack. GetProperties copies values into a
 * CProperties the caller supplies.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMxfContainerProperties : CContainerPropertiesExtension {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the upcast pointer and swigCPtr keeps the derived one, so calls made through
  /// either level receive the pointer type they expect.
  /// </summary>
  public CMxfContainerProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMxfContainerProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMxfContainerProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the derived pointer and clears the inherited ownership flag first, so
  /// base.Dispose only resets its handle and does not delete again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CMxfContainerProperties(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMxfContainerProperties dibObject) {
  }

  /// <summary>
  /// dibObject is assumed to be of this type without a check; Acquire precedes creating the owning
  /// wrapper.
  /// </summary>
  public static CMxfContainerProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMxfContainerProperties theDerivedObject = new CMxfContainerProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theDerivedObject);
    return theDerivedObject;
  }
  public object DebugProperties => Obratia.Dib.Module.DebugProperties.Create(this);

  /// <summary>
  /// Returns null when native code creates no object; otherwise the caller owns the result. A
  /// pending native exception is raised only after the wrapper has been built.
  /// </summary>
  public static CMxfContainerProperties Create(SWIGTYPE_p_Obratia__Dib__CMxfReader reader) {
    IntPtr cPtr = ModulePINVOKE.CMxfContainerProperties_Create__SWIG_0(SWIGTYPE_p_Obratia__Dib__CMxfReader.getCPtr(reader));
    CMxfContainerProperties ret = (cPtr == IntPtr.Zero) ? null : new CMxfContainerProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The writer and picture element are passed as native pointers; either may be null, which is
  /// sent as a null pointer.
  /// </summary>
  public static CMxfContainerProperties Create(SWIGTYPE_p_Obratia__Dib__CMxfWriter writer, SWIGTYPE_p_Obratia__Dib__CMxfPictureElement picture) {
    IntPtr cPtr = ModulePINVOKE.CMxfContainerProperties_Create__SWIG_1(SWIGTYPE_p_Obratia__Dib__CMxfWriter.getCPtr(writer), SWIGTYPE_p_Obratia__Dib__CMxfPictureElement.getCPtr(picture));
    CMxfContainerProperties ret = (cPtr == IntPtr.Zero) ? null : new CMxfContainerProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMxfProperties GetMxfProperties() {
    IntPtr cPtr = ModulePINVOKE.CMxfContainerProperties_GetMxfProperties(swigCPtr);
    // Returned as an owning wrapper that the caller should dispose, in contrast with the
    // partition, metadata and index getters below.
    CMxfProperties ret = (cPtr == IntPtr.Zero) ? null : new CMxfProperties(cPtr, true);
    CMxfProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CMxfPartition GetHeader() {
    IntPtr cPtr = ModulePINVOKE.CMxfContainerProperties_GetHeader(swigCPtr);
    // Header and footer partitions are wrapped with ownership false, so disposing these wrappers
    // runs no delete through them.
    SWIGTYPE_p_Obratia__Dib__CMxfPartition ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMxfPartition(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CMxfPartition GetFooter() {
    IntPtr cPtr = ModulePINVOKE.CMxfContainerProperties_GetFooter(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMxfPartition ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMxfPartition(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata GetMetadata() {
    IntPtr cPtr = ModulePINVOKE.CMxfContainerProperties_GetMetadata(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMxfDescriptiveMetadata(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex GetRandomIndexPack() {
    IntPtr cPtr = ModulePINVOKE.CMxfContainerProperties_GetRandomIndexPack(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMxfRandomIndex(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's CProperties instead of returning a new object; a null argument is passed as
  /// a null pointer.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMxfContainerProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fetched once from native code when the class is first initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMxfContainerProperties_Type_get();
}

}
