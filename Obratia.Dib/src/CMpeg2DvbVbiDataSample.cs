/*
 * Wraps a native media sample that carries a VBI data field. It subclasses CMpeg2MediaSample with
 * the same two-pointer layout as the descriptor wrappers: the base class gets a converted pointer
 * and swigCPtr keeps this type's own. A sample is created empty, from a data field, or from an
 * elementary packet plus a data field. The field can later be replaced with SetDataField and
 * fetched with GetDataField. GetLength, Read and Write override the base media sample calls, and
 * Read and Write work on a CStream.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2DvbVbiDataSample : CMpeg2MediaSample {
  /// <summary>
  /// Holds the pointer as this type, kept apart from the converted pointer given to the base class.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2DvbVbiDataSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbVbiDataSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbVbiDataSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's native delete when the object is owned. The inherited flag is
  /// cleared first, so base.Dispose runs with ownership already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbVbiDataSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvbVbiDataSample dibObject) {
  }

  /// <summary>
  /// A null input returns null. Otherwise the source is acquired and an owning wrapper is built,
  /// and the constructor converts the pointer for the base class.
  /// </summary>
  public static CMpeg2DvbVbiDataSample Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire();
    CMpeg2DvbVbiDataSample retValue = new CMpeg2DvbVbiDataSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);
    return retValue;
  }

  public object DebugProperties {  
    get { return Module.DebugProperties.Create(this); }
  }



  public CMpeg2DvbVbiDataSample() : this(ModulePINVOKE.new_CMpeg2DvbVbiDataSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the field's raw pointer; getCPtr turns a null field into a zero pointer.
  /// </summary>
  public CMpeg2DvbVbiDataSample(CMpeg2DvbVbiDataField data_field) : this(ModulePINVOKE.new_CMpeg2DvbVbiDataSample__SWIG_1(CMpeg2DvbVbiDataField.getCPtr(data_field)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbVbiDataSample(CMpeg2ElementaryPacket packet, CMpeg2DvbVbiDataField data_field) : this(ModulePINVOKE.new_CMpeg2DvbVbiDataSample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2DvbVbiDataField.getCPtr(data_field)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the enumerators returned elsewhere, this field wrapper owns its pointer, so disposing
  /// it calls delete_CMpeg2DvbVbiDataField. Null is returned when the native call gives no pointer.
  /// </summary>
  public CMpeg2DvbVbiDataField GetDataField() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbVbiDataSample_GetDataField(swigCPtr);
    CMpeg2DvbVbiDataField ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2DvbVbiDataField(cPtr, true);
    CMpeg2DvbVbiDataField.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDataField(CMpeg2DvbVbiDataField data_field) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataSample_SetDataField(swigCPtr, CMpeg2DvbVbiDataField.getCPtr(data_field)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvbVbiDataSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataSample_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2DvbVbiDataSample_Type_get();
}
}
