/*
 * Wraps a native DVB teletext media sample, a kind of MPEG-2 media sample that carries a VBI data
 * field. A sample can be created empty, from a data field, or from an elementary packet plus a
 * data field, and it reads and writes itself through a CStream. As in the other wrappers, the
 * class keeps the derived native pointer and passes the upcast pointer to its base class. It
 * clears its own handle before the base class's Dispose runs.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbTeletextSample : CMpeg2MediaSample {
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast converts cPtr for the base class; this class keeps the original pointer.
  /// </summary>
  public CMpeg2DvbTeletextSample(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbTeletextSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbTeletextSample obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is the inherited one; clearing it before the delete stops this class
        // from deleting a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbTeletextSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref CMpeg2DvbTeletextSample dibObject) {
  }

  /// <summary>
  /// Same rewrap rule as elsewhere: null gives null, Acquire runs on the source first, and the
  /// result owns the interface pointer.
  /// </summary>
  public new static CMpeg2DvbTeletextSample Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2DvbTeletextSample ret = new CMpeg2DvbTeletextSample(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbTeletextSample.AutoUpcast(ref ret);
    return ret;
  }


  public new object DebugProperties {
    get { return global::Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  public CMpeg2DvbTeletextSample() : this(ModulePINVOKE.new_CMpeg2DvbTeletextSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null data_field reaches the native constructor as a zero handle.
  /// </summary>
  public CMpeg2DvbTeletextSample(CMpeg2DvbVbiDataField data_field) : this(ModulePINVOKE.new_CMpeg2DvbTeletextSample__SWIG_1(CMpeg2DvbVbiDataField.getCPtr(data_field)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both arguments go to the native constructor by pointer; null ones become zero handles.
  /// </summary>
  public CMpeg2DvbTeletextSample(CMpeg2ElementaryPacket packet, CMpeg2DvbVbiDataField data_field) : this(ModulePINVOKE.new_CMpeg2DvbTeletextSample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2DvbVbiDataField.getCPtr(data_field)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbVbiDataField GetDataField() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2DvbTeletextSample_GetDataField(swigCPtr);
    // The returned wrapper owns its pointer; a zero pointer gives null.
    CMpeg2DvbVbiDataField ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2DvbVbiDataField(cPtr, true);
    CMpeg2DvbVbiDataField.AutoUpcast(ref ret); 
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter named display_set is the data field to store; the returned Result owns its
  /// native pointer.
  /// </summary>
  public Result SetDataField(CMpeg2DvbVbiDataField display_set) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextSample_SetDataField(swigCPtr, CMpeg2DvbVbiDataField.getCPtr(display_set)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvbTeletextSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextSample_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbTeletextSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sample type code, read from the native side at type initialization.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2DvbTeletextSample_Type_get();
}

}
