/*
 * Wraps a native metadata descriptor as a CMpeg2ProgramDescriptor, keeping a pointer of its own
 * type beside the base-typed pointer held by the parent wrapper. The tag, length, Read and Write
 * overrides call this type's own native entry points. The Has and Set methods pass a format value
 * together with an identifier. Disposal deletes through this type first, then lets the base
 * wrapper clear its own handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2MetadataDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Pointer typed for this class. The base wrapper holds the separately converted pointer obtained
  /// through the native upcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer goes through the native upcast before reaching the base constructor, so the base
  /// receives a pointer of its own type. The ownership flag is stored in the base and read here in
  /// Dispose.
  /// </summary>
  public CMpeg2MetadataDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2MetadataDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2MetadataDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owned native object is deleted through this type and the flag cleared first. base.Dispose
  /// then runs with the ownership flag already false. For example, a second Dispose finds this
  /// handle zero and skips the delete.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2MetadataDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2MetadataDescriptor dibObject) {
  }

  /// <summary>
  /// Same steps as the other Upcast methods: null gives null, and Acquire runs on the source before
  /// a new owning wrapper is built from its interface pointer.
  /// </summary>
  public static CMpeg2MetadataDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();

    CMpeg2MetadataDescriptor result = new CMpeg2MetadataDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
	return result;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a new native descriptor owned by this wrapper. The pending-exception check runs only
  /// after the whole constructor chain has finished.
  /// </summary>
  public CMpeg2MetadataDescriptor() : this(ModulePINVOKE.new_CMpeg2MetadataDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2MetadataDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2MetadataDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native answer for this value and identifier pair. SetMetadataApplicationFormat
  /// below takes the same pair.
  /// </summary>
  public bool HasMetadataApplicationFormat(ushort value, uint identifier) {
    bool ret = ModulePINVOKE.CMpeg2MetadataDescriptor_HasMetadataApplicationFormat(swigCPtr, value, identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMetadataApplicationFormat(ushort value, uint identifier) {
    ModulePINVOKE.CMpeg2MetadataDescriptor_SetMetadataApplicationFormat(swigCPtr, value, identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasMetadataFormat(byte value, uint identifier) {
    bool ret = ModulePINVOKE.CMpeg2MetadataDescriptor_HasMetadataFormat(swigCPtr, value, identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMetadataFormat(byte value, uint identifier) {
    ModulePINVOKE.CMpeg2MetadataDescriptor_SetMetadataFormat(swigCPtr, value, identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetDecoderConfig() {
    byte ret = ModulePINVOKE.CMpeg2MetadataDescriptor_GetDecoderConfig(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetDSM_CC() {
    bool ret = ModulePINVOKE.CMpeg2MetadataDescriptor_GetDSM_CC(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MetadataDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MetadataDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the type is initialised and shared by all instances, unlike
  /// GetDescriptorTag, which calls native code on every use.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2MetadataDescriptor_Tag_get();
}

}
