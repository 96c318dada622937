/*
 * Wraps a native DVB teletext descriptor as a kind of program descriptor. It reports its tag and
 * length, lists and adds teletext stream descriptors, and reads from or writes to binary readers
 * and writers. The wrapper keeps its own handle to the derived native object while the base class
 * receives the upcast pointer. On disposal it clears this class's handle before handing over to
 * the base class's cleanup.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbTeletextDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Pointer to the derived native object; the base class holds the upcast pointer to the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast converts cPtr to the base-class pointer before the base constructor stores
  /// it; cMemoryOwn is passed on to the base unchanged.
  /// </summary>
  public CMpeg2DvbTeletextDescriptor(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbTeletextDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbTeletextDescriptor obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // swigCMemOwn is the inherited ownership flag; because it is cleared here, the base
        // class's cleanup sees it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbTeletextDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs inside the same lock, after this class's handle has been zeroed.
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CMpeg2DvbTeletextDescriptor dibObject) {
  }

  /// <summary>
  /// Same rule as the other Upcast methods: null gives null, Acquire runs on the source, and the
  /// new wrapper owns the CObject interface pointer it is built on, with no type check.
  /// </summary>
  public new static CMpeg2DvbTeletextDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2DvbTeletextDescriptor ret = new CMpeg2DvbTeletextDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbTeletextDescriptor.AutoUpcast(ref ret);
    return ret;
  }


  public new object DebugProperties {
    get { return global::Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  public CMpeg2DvbTeletextDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbTeletextDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DvbTeletextDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbTeletextDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t GetStreams() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2DvbTeletextDescriptor_GetStreams(swigCPtr);
    // The enumerator wrapper is not marked as owner, so disposing it leaves the native enumerator
    // alone; a zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbTeletextStreamDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddStream(CMpeg2DvbTeletextStreamDescriptor stream) {
    // A null stream is passed to the native side as a zero handle.
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextDescriptor_AddStream(swigCPtr, CMpeg2DvbTeletextStreamDescriptor.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native side once, at type initialization; compare the value from
  /// GetDescriptorTag() against it.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2DvbTeletextDescriptor_Tag_get();
}

}
