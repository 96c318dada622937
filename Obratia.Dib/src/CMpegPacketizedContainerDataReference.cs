/*
 * Wraps a native packetized container data reference as a subclass of CContainerDataReference,
 * keeping two pointers to one native object. The base class gets the pointer converted by the
 * native upcast, and this class keeps the derived pointer for its own calls. GetSize, Read and
 * Write override the base versions and go through the derived pointer, and disposal deletes
 * through the derived entry point before handing over to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegPacketizedContainerDataReference : CContainerDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer with the same ownership flag; the derived pointer is
  /// stored only after the base constructor has run.
  /// </summary>
  public CMpegPacketizedContainerDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegPacketizedContainerDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegPacketizedContainerDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited ownership flag is cleared before the derived delete, so base.Dispose, which runs
  /// last and even when this handle is already zero, finds the flag false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegPacketizedContainerDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpegPacketizedContainerDataReference dibObject)
  {
    return;
  }

  /// <summary>
  /// Null gives null; otherwise Acquire is called on the source, then an owning wrapper is built
  /// around its interface pointer.
  /// </summary>
  public static CMpegPacketizedContainerDataReference Upcast(CObject dibObject)
  {
    if(dibObject == null)
    {
      return null;
    }
    dibObject.Acquire();
    CMpegPacketizedContainerDataReference upcastObj = new CMpegPacketizedContainerDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObj);
    return upcastObj;
  }


    public object DebugProperties {
        get {
            return Module.DebugProperties.Create(this);
        }
    }

  /// <summary>
  /// Builds a new owned native reference; position, length and offset go to native code unchecked.
  /// </summary>
  public CMpegPacketizedContainerDataReference(long position, int length, int offset) : this(ModulePINVOKE.new_CMpegPacketizedContainerDataReference__SWIG_1(position, length, offset), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetOffset() {
    int ret = ModulePINVOKE.CMpegPacketizedContainerDataReference_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CMpegPacketizedContainerDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpegPacketizedContainerDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpegPacketizedContainerDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer, otherwise a CProperties that owns the
  /// returned object.
  /// </summary>
  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CMpegPacketizedContainerDataReference_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly uint Type = ModulePINVOKE.CMpegPacketizedContainerDataReference_Type_get();
}

}
