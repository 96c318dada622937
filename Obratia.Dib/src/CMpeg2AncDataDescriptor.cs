/*
 * Wraps a native program descriptor whose tag, length and binary Read/Write are supplied by native
 * overrides of the CMpeg2ProgramDescriptor members, so code holding the base type reaches this
 * implementation. Construction creates an owning wrapper, and every call rethrows a pending native
 * exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2AncDataDescriptor : CMpeg2ProgramDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while swigCPtr keeps the original for the overrides below.
  /// </summary>
  public CMpeg2AncDataDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AncDataDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2AncDataDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's pointer only when owned, clears the shared flag, then chains to
  /// the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AncDataDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CMpeg2AncDataDescriptor() : this(ModulePINVOKE.new_CMpeg2AncDataDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2AncDataDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is a byte, so it comes back from native code within 0 to 255.
  /// </summary>
  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2AncDataDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null reader is passed as a zero pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AncDataDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AncDataDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static tag read once from native code at type initialisation; it hides the base Tag.
  /// </summary>
  public new static readonly byte Tag = ModulePINVOKE.CMpeg2AncDataDescriptor_Tag_get();
}

}
