/*
 * Wraps a native DV container data reference for managed callers. It extends the generic MXF
 * container reference with a frame index. Each call forwards the stored native pointer to a
 * ModulePINVOKE entry point and then rethrows any exception the native side left pending. The
 * constructors give the base class the upcast pointer and keep the raw one for this class's own
 * calls. Wrappers built through Upcast or the field-taking constructor own the native object, and
 * Dispose passes it to the native delete before the base classes clear their handles.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMxfDvContainerDataReference : CMxfGenericContainerDataReference {
  /// <summary>
  /// Raw native pointer used for this class's own entry points; the base class holds the converted
  /// pointer instead.
  /// </summary>
  private HandleRef swigCPtr;

  public CMxfDvContainerDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMxfDvContainerDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMxfDvContainerDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Setting swigCMemOwn to false before calling base.Dispose stops the base level from deleting
  /// the same native object a second time. Zeroing the handle makes a repeated Dispose skip the
  /// delete at this level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMxfDvContainerDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMxfDvContainerDataReference dibObject) {
  }

  /// <summary>
  /// Acquire runs before the owning wrapper is built, because that wrapper's Dispose passes the
  /// pointer to the native delete. A null argument returns null without touching native code.
  /// </summary>
  public static CMxfDvContainerDataReference Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMxfDvContainerDataReference re = new CMxfDvContainerDataReference(dibObject.GetInterfaceCPtr().Handle,true);
    AutoUpcast(ref re);
    return re;
  }

public Object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Ownership is passed as true, so Dispose deletes the native object created here. frame is the
  /// value GetFrameIndex later reads back from the native side.
  /// </summary>
  public CMxfDvContainerDataReference(long position, int length, uint offset, uint size, uint frame) : this(ModulePINVOKE.new_CMxfDvContainerDataReference__SWIG_1(position, length, offset, size, frame), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFrameIndex() {
    uint ret = ModulePINVOKE.CMxfDvContainerDataReference_GetFrameIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CMxfDvContainerDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMxfDvContainerDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMxfDvContainerDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMxfDvContainerDataReference_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly uint Type = ModulePINVOKE.CMxfDvContainerDataReference_Type_get();
}

}
