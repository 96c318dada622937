/*
 * Wraps a native subtitle program descriptor so managed code can read its tag and length,
 * enumerate and add per-stream entries, and read or write it through binary reader and writer
 * handles. The class keeps its own native pointer alongside the converted pointer it hands to the
 * base descriptor. Each call passes that pointer to ModulePINVOKE, then rethrows any exception the
 * native side left pending. Lifetime follows the ownership flag: only an owning wrapper deletes
 * the native object on Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbSubtitleDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Hides the base class pointer with the derived-typed one; the base receives the pointer
  /// converted by CMpeg2DvbSubtitleDescriptor_SWIGUpcast instead.
  /// </summary>
  private new HandleRef swigCPtr;

  public CMpeg2DvbSubtitleDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbSubtitleDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited flag is cleared before base.Dispose runs, so the base already sees it as
        // false once the derived delete has happened.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbSubtitleDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvbSubtitleDescriptor dibObject) {
  }

  public static CMpeg2DvbSubtitleDescriptor Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Takes an extra native reference first, because the new wrapper is created as owner of the
    // interface pointer and will delete it on Dispose while the source wrapper keeps its own.
    dibObject.Acquire();
    CMpeg2DvbSubtitleDescriptor derived = new CMpeg2DvbSubtitleDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbSubtitleDescriptor.AutoUpcast(ref derived);
    return derived;
  }


public object DebugProperties {
	get {
		return Module.DebugProperties.Create(this);
	}
}
  public CMpeg2DvbSubtitleDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbSubtitleDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t GetStreams() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_GetStreams(swigCPtr);
    // The wrapper does not own the enumerator, so disposing it leaves the native enumerator alone;
    // a zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbSubtitleStreamDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddStream(CMpeg2DvbSubtitleStreamDescriptor stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_AddStream(swigCPtr, CMpeg2DvbSubtitleStreamDescriptor.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the type is initialized.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2DvbSubtitleDescriptor_Tag_get();
}

}
