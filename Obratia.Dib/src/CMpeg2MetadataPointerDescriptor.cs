/*
 * Wraps a native metadata pointer descriptor as a CMpeg2ProgramDescriptor, keeping its own typed
 * pointer beside the base-typed one. Tag, length, Read and Write are overridden to reach this
 * type's native entry points. The other members set format values and a program number, and read
 * the carriage type. Locator bytes cross the boundary as a raw pointer plus a byte-sized length,
 * and Dispose deletes through this type before handing off to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2MetadataPointerDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Pointer typed for this class, kept apart from the upcast pointer the base wrapper stores.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast converts the pointer for the base constructor, while the original pointer is
  /// kept here for this type's own calls.
  /// </summary>
  public CMpeg2MetadataPointerDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2MetadataPointerDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2MetadataPointerDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's native entry point while the flag is still set, then clears the
  /// flag before base.Dispose, so the base runs with no ownership left. A second call finds a zero
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2MetadataPointerDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2MetadataPointerDescriptor dibObject) {
  }

  /// <summary>
  /// Acquire runs on the source first, then the result is created with ownership set. Null input
  /// returns null without calling anything.
  /// </summary>
  public static CMpeg2MetadataPointerDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();

    CMpeg2MetadataPointerDescriptor result = new CMpeg2MetadataPointerDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
	return result;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Builds a new native object owned by this wrapper. Any pending native error is thrown once the
  /// constructor chain has run.
  /// </summary>
  public CMpeg2MetadataPointerDescriptor() : this(ModulePINVOKE.new_CMpeg2MetadataPointerDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2MetadataPointerDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2MetadataPointerDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These setters have no matching Has methods here, unlike the metadata descriptor wrapper. The
  /// value and identifier are passed to native code unchanged.
  /// </summary>
  public void SetMetadataApplicationFormat(ushort value, uint identifier) {
    ModulePINVOKE.CMpeg2MetadataPointerDescriptor_SetMetadataApplicationFormat(swigCPtr, value, identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetMetadataFormat(byte value, uint identifier) {
    ModulePINVOKE.CMpeg2MetadataPointerDescriptor_SetMetadataFormat(swigCPtr, value, identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasMetadataLocator() {
    bool ret = ModulePINVOKE.CMpeg2MetadataPointerDescriptor_HasMetadataLocator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data is a raw native address supplied by the caller, and nothing here checks its size. length
  /// is returned through an out byte, so any reported locator length is between 0 and 255.
  /// </summary>
  public Result GetMetadataLocator(IntPtr data, out byte length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MetadataPointerDescriptor_GetMetadataLocator(swigCPtr, data, out length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is a byte, so at most 255 bytes can be described. data must stay valid for the duration
  /// of the native call.
  /// </summary>
  public Result SetMetadataLocator(IntPtr data, byte length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MetadataPointerDescriptor_SetMetadataLocator(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetCarriageType() {
    byte ret = ModulePINVOKE.CMpeg2MetadataPointerDescriptor_GetCarriageType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProgramNumber(ushort value) {
    ModulePINVOKE.CMpeg2MetadataPointerDescriptor_SetProgramNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MetadataPointerDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2MetadataPointerDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched once from native code at type initialisation and shared by every instance.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2MetadataPointerDescriptor_Tag_get();
}

}
