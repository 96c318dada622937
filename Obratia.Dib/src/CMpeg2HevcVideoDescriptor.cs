/*
 * Wraps a native MPEG-2 program descriptor for HEVC video, exposing its tag, length, profile,
 * level and flag fields and its binary read and write. Instances come from the default
 * constructor, from Create, which builds one from an HEVC decoder configuration and returns null
 * when native code yields no object, or from Upcast over another object's interface pointer.
 * Ownership and disposal work as in the other wrappers: the handle is cleared on Dispose, and the
 * native object is deleted only when owned. Each accessor passes the stored handle to native code
 * and rethrows any pending native exception, with no value cached on the managed side.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2HevcVideoDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Hides the base handle field so this class keeps the unconverted pointer while the base keeps
  /// the one converted for CMpeg2ProgramDescriptor.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn true makes Dispose call delete_CMpeg2HevcVideoDescriptor.
  /// </summary>
  public CMpeg2HevcVideoDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2HevcVideoDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2HevcVideoDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

 protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete stops a second Dispose from deleting the same object
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2HevcVideoDescriptor(swigCPtr);
        }
        // With a zero handle, later Dispose calls skip the delete and only run base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CMpeg2HevcVideoDescriptor dibObject)
{
}

public static CMpeg2HevcVideoDescriptor Upcast(CObject dibObject)
{
  // Null input gives null without calling Acquire.
  if(dibObject == null)
  {
    return null;
  }

  else
  {
    // Acquire runs on the source before an owning wrapper is built over its interface pointer, so
    // this wrapper's Dispose deletes through its own handle.
    dibObject.Acquire();
    CMpeg2HevcVideoDescriptor upcastObject = new CMpeg2HevcVideoDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

}

  public object DebugProperties{ get {return Module.DebugProperties.Create(this);} }

  public static CMpeg2HevcVideoDescriptor Create(CMpeg4HevcDecoderConfiguration config) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2HevcVideoDescriptor_Create(CMpeg4HevcDecoderConfiguration.getCPtr(config));
    // A zero pointer from native code, meaning no descriptor was built from config, gives null
    // rather than a wrapper.
    CMpeg2HevcVideoDescriptor ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2HevcVideoDescriptor(cPtr, true);
    CMpeg2HevcVideoDescriptor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2HevcVideoDescriptor() : this(ModulePINVOKE.new_CMpeg2HevcVideoDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Tag and length are fetched from native code on each call rather than stored here.
  /// </summary>
  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProfile(byte value) {
    ModulePINVOKE.CMpeg2HevcVideoDescriptor_SetProfile(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetProfileCompatibility() {
    uint ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetProfileCompatibility(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProfileCompatibility(uint value) {
    ModulePINVOKE.CMpeg2HevcVideoDescriptor_SetProfileCompatibility(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read with SetConstraints; the getter name is spelled differently from the setter.
  /// </summary>
  public ulong GetContraints() {
    ulong ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetContraints(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetConstraints(ulong value) {
    ModulePINVOKE.CMpeg2HevcVideoDescriptor_SetConstraints(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetLevel() {
    byte ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLevel(byte value) {
    ModulePINVOKE.CMpeg2HevcVideoDescriptor_SetLevel(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These flag and indicator getters have no matching setters in this class.
  /// </summary>
  public bool GetStillPresent() {
    bool ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetStillPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Get24HourPicture() {
    bool ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_Get24HourPicture(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetSubPicHrdParamsNotPresent() {
    bool ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetSubPicHrdParamsNotPresent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetHdrWcgIndicator() {
    byte ret = ModulePINVOKE.CMpeg2HevcVideoDescriptor_GetHdrWcgIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a native entry point that takes no length.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcVideoDescriptor_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the Read above, but the caller passes descriptor_length to a separate native entry
  /// point.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte descriptor_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcVideoDescriptor_Read__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), descriptor_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2HevcVideoDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These byte constants are read once from native code when the class is initialized.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2HevcVideoDescriptor_Tag_get();
  public readonly static byte SDR = ModulePINVOKE.CMpeg2HevcVideoDescriptor_SDR_get();
  public readonly static byte WCG = ModulePINVOKE.CMpeg2HevcVideoDescriptor_WCG_get();
  public readonly static byte HDR = ModulePINVOKE.CMpeg2HevcVideoDescriptor_HDR_get();
}

}
