/*
 * Wraps a native VBI data descriptor as a subclass of CMpeg2ProgramDescriptor and keeps two views
 * of the same native object. The base class receives the pointer converted by
 * CMpeg2DvbVbiDataDescriptor_SWIGUpcast, while swigCPtr here keeps the original pointer for this
 * type's own calls. Services are added one at a time with AddService and read back through
 * GetServices. Read and Write override the base serialization. Each call rethrows any pending
 * native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2DvbVbiDataDescriptor : CMpeg2ProgramDescriptor {
  /// <summary>
  /// Holds the pointer as this type. It is kept separately from the base class's pointer, which may
  /// differ after conversion.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2DvbVbiDataDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbVbiDataDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's own native delete when the object is owned, clearing the inherited
  /// swigCMemOwn first, so base.Dispose runs with the flag already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbVbiDataDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2DvbVbiDataDescriptor dibObject) {
  }

  /// <summary>
  /// A null input stays null. Otherwise the source is acquired and an owning wrapper is built, and
  /// the constructor converts the pointer for the base class.
  /// </summary>
  public static CMpeg2DvbVbiDataDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire();
    CMpeg2DvbVbiDataDescriptor retValue = new CMpeg2DvbVbiDataDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);
    return retValue;
  }

  public object DebugProperties {  
    get { return Module.DebugProperties.Create(this); }
  }



  public CMpeg2DvbVbiDataDescriptor() : this(ModulePINVOKE.new_CMpeg2DvbVbiDataDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator wrapper is created with ownership false, so disposing it never deletes the
  /// native enumerator. Null is returned when the native call gives no pointer.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t GetServices() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_GetServices(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataServiceDescriptor_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the service's raw pointer; getCPtr sends a null service as a zero pointer.
  /// </summary>
  public Result AddService(CMpeg2DvbVbiDataServiceDescriptor service) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_AddService(swigCPtr, CMpeg2DvbVbiDataServiceDescriptor.getCPtr(service)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is initialised. GetDescriptorTag asks the
  /// individual native object instead.
  /// </summary>
  public readonly static byte Tag = ModulePINVOKE.CMpeg2DvbVbiDataDescriptor_Tag_get();
}
}
