/*
 * Exposes a native proxy video data reference for MXF OP content. It locates a frame by group and
 * frame number, on top of the position and length kept by CContainerDataReference. Construction
 * either adopts an existing native pointer or creates a new native object, which this wrapper then
 * owns. All accessors and Read/Write forward to ModulePINVOKE with the stored pointer and turn any
 * pending native exception into a managed throw before returning.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMxfOpProxyVideoDataReference : CContainerDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to the base type, while this class keeps the unconverted
  /// one in swigCPtr for its own entry points. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  public CMxfOpProxyVideoDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMxfOpProxyVideoDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMxfOpProxyVideoDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMxfOpProxyVideoDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMxfOpProxyVideoDataReference dibObject) {
  }

  /// <summary>
  /// The returned wrapper takes ownership after Acquire, so the caller must dispose it. A null
  /// CObject gives null.
  /// </summary>
  public static CMxfOpProxyVideoDataReference Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMxfOpProxyVideoDataReference re = new CMxfOpProxyVideoDataReference(dibObject.GetInterfaceCPtr().Handle,true);
    AutoUpcast(ref re);
    return re;
  }

public Object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// group and frame are signed ints here, unlike the unsigned offset, size and frame fields of the
  /// MXF container references.
  /// </summary>
  public CMxfOpProxyVideoDataReference(long position, int length, int group, int frame) : this(ModulePINVOKE.new_CMxfOpProxyVideoDataReference__SWIG_1(position, length, group, frame), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetGroup() {
    int ret = ModulePINVOKE.CMxfOpProxyVideoDataReference_GetGroup(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrame() {
    int ret = ModulePINVOKE.CMxfOpProxyVideoDataReference_GetFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CMxfOpProxyVideoDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader is passed as a raw native handle. The returned Result is wrapped with ownership, so
  /// it is freed along with its wrapper.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMxfOpProxyVideoDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors Read: serialization happens natively, and the writer's handle is null when writer is
  /// null.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMxfOpProxyVideoDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMxfOpProxyVideoDataReference_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly uint Type = ModulePINVOKE.CMxfOpProxyVideoDataReference_Type_get();
}

}
