/*
 * Gives managed code the MXF generic container data reference, a CContainerDataReference that also
 * carries an offset and an edit unit length. Every method passes swigCPtr to its native
 * counterpart and checks SWIGPendingException afterwards, so native errors surface as managed
 * exceptions on the calling thread. The DV reference derives from this class and hands it an
 * upcast pointer. Two handles can therefore refer to one native object, while a single inherited
 * ownership flag decides which Dispose deletes it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMxfGenericContainerDataReference : CContainerDataReference {
  private HandleRef swigCPtr;

  public CMxfGenericContainerDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMxfGenericContainerDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer and managed code
  /// does not throw.
  /// </summary>
  public static HandleRef getCPtr(CMxfGenericContainerDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two threads from both seeing ownership set and deleting the native object
  /// twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMxfGenericContainerDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Has no body, so Upcast returns the new wrapper unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMxfGenericContainerDataReference dibObject) {
  }

  public static CMxfGenericContainerDataReference Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMxfGenericContainerDataReference re = new CMxfGenericContainerDataReference(dibObject.GetInterfaceCPtr().Handle,true);
    AutoUpcast(ref re);
    return re;
  }

public Object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns. position and length are also handed to the
  /// container-reference part of the native object.
  /// </summary>
  public CMxfGenericContainerDataReference(long position, int length, uint offset, uint size) : this(ModulePINVOKE.new_CMxfGenericContainerDataReference__SWIG_1(position, length, offset, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetOffset() {
    uint ret = ModulePINVOKE.CMxfGenericContainerDataReference_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEditUnitLength() {
    uint ret = ModulePINVOKE.CMxfGenericContainerDataReference_GetEditUnitLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The media properties are passed through as a raw handle, and a null argument becomes a null
  /// native pointer via getCPtr.
  /// </summary>
  public override int GetEstimatedLength(CMediaProperties properties) {
    int ret = ModulePINVOKE.CMxfGenericContainerDataReference_GetEstimatedLength(swigCPtr, CMediaProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CMxfGenericContainerDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMxfGenericContainerDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMxfGenericContainerDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code yields null. Otherwise the caller receives a wrapper that owns
  /// the returned properties and should dispose it.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMxfGenericContainerDataReference_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is first initialized, not on each access.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMxfGenericContainerDataReference_Type_get();
}

}
