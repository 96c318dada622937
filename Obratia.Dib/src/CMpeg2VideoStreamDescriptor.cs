/*
 * Wraps a native MPEG-2 video stream descriptor as a program-descriptor subclass. Its fields are
 * read through native getters: the frame rate code, profile and level, chroma format and several
 * flags. Read and Write move the descriptor through native binary reader and writer handles and
 * return a Result. The tag and length also come from native code, and only the MPEG-1-only flag
 * has a setter.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2VideoStreamDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to the program-descriptor view, while this class keeps the
  /// original for its own calls, so the two handles can differ.
  /// </summary>
  public CMpeg2VideoStreamDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2VideoStreamDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VideoStreamDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is shared with the base and cleared before the native delete, so the
        // base.Dispose call below finds it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoStreamDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2VideoStreamDescriptor dibObject) {
  }


  /// <summary>
  /// Acquires the source before taking ownership of its interface pointer; null input returns null.
  /// </summary>
  public static CMpeg2VideoStreamDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2VideoStreamDescriptor tmp = new CMpeg2VideoStreamDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native descriptor; if a native error is pending, it is thrown after
  /// construction.
  /// </summary>
  public CMpeg2VideoStreamDescriptor() : this(ModulePINVOKE.new_CMpeg2VideoStreamDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetMultipleFrameRate() {
    bool ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetMultipleFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetFrameRateCode() {
    byte ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetFrameRateCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetMpeg1Only() {
    bool ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetMpeg1Only(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes straight to the native descriptor, and no managed copy of the field is kept, so a later
  /// GetMpeg1Only or Write sees the new value.
  /// </summary>
  public void SetMpeg1Only(bool value) {
    ModulePINVOKE.CMpeg2VideoStreamDescriptor_SetMpeg1Only(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetConstrainedParameter() {
    bool ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetConstrainedParameter(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetStillPicture() {
    bool ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetStillPicture(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProfileAndLevel() {
    byte ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetProfileAndLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChromaFormat() {
    byte ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetChromaFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFrameRateExtension() {
    bool ret = ModulePINVOKE.CMpeg2VideoStreamDescriptor_GetFrameRateExtension(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null reader is passed as a zero pointer; the returned Result wrapper owns its native value.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoStreamDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors Read, using the writer handle.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoStreamDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code at class initialization, like the statics in the other wrappers.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2VideoStreamDescriptor_Tag_get();

}

}
