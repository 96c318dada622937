/*
 * Wraps a native program descriptor that holds a list of caption-service entries read from and
 * written to binary streams. After Read fills the native object, or a new one is created empty,
 * per-entry getters take an index and return that entry's fields. GetNumberOfServices reports the
 * count. GetDescriptorTag and GetDescriptorLength override CMpeg2ProgramDescriptor, so generic
 * descriptor code gets this type's values. Every call rethrows any pending native exception after
 * it returns.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2CaptionServiceDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base holds the pointer converted to the base type; swigCPtr keeps the original for this
  /// class's calls.
  /// </summary>
  public CMpeg2CaptionServiceDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2CaptionServiceDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CMpeg2CaptionServiceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock and zeroed handle make a second Dispose do nothing, and clearing the shared flag
  /// stops base.Dispose from deleting again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2CaptionServiceDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2CaptionServiceDescriptor dibObject) {
  }

  public static CMpeg2CaptionServiceDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

		// The wrapper below is created as owner, so a native reference is taken first to balance
		// its later delete.
		dibObject.Acquire();
    CMpeg2CaptionServiceDescriptor tmp = new CMpeg2CaptionServiceDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref tmp);
    return tmp;
  }

  public new object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates and owns a new native descriptor. Its content stays as native code initializes it
  /// until Read is called.
  /// </summary>
  public CMpeg2CaptionServiceDescriptor() : this(ModulePINVOKE.new_CMpeg2CaptionServiceDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The instance method returns the native tag; the static Tag field below holds the class-wide
  /// value read once at startup.
  /// </summary>
  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-entry getters below take an index into the entries this count describes; the index is
  /// passed to native code unchecked on the managed side.
  /// </summary>
  public byte GetNumberOfServices() {
    byte ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetNumberOfServices(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the language as one ushort. The overload below returns it as three separate signed
  /// bytes from another native call.
  /// </summary>
  public ushort GetLanguage(int index) {
    ushort ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetLanguage__SWIG_0(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All three out values are written by the native call; managed code does not inspect them.
  /// </summary>
  public void GetLanguage(int index, out sbyte x, out sbyte y, out sbyte z) {
    ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetLanguage__SWIG_1(swigCPtr, index, out x, out y, out z);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetDigitalCC(int index) {
    bool ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetDigitalCC(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetLine21Field(int index) {
    bool ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetLine21Field(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetCaptionServiceNumber(int index) {
    byte ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetCaptionServiceNumber(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetEasyReader(int index) {
    bool ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetEasyReader(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetWideAspectRatio(int index) {
    bool ret = ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetWideAspectRatio(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader is an opaque native pointer wrapper; after a successful Read the per-entry getters
  /// reflect the data read.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CaptionServiceDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the native descriptor's current content through the opaque writer wrapper.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CaptionServiceDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code fills the caller-supplied properties object; the Result reports success or
  /// failure.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2CaptionServiceDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, at class initialization.
  /// </summary>
  public static readonly byte Tag = (byte)ModulePINVOKE.CMpeg2CaptionServiceDescriptor_Tag_get();
}

}
