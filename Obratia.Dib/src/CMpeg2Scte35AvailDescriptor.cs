/*
 * Wraps a native SCTE-35 avail splice descriptor in a managed class. Every accessor, serialization
 * call and property query is forwarded through ModulePINVOKE to the native object held in
 * swigCPtr. After each native call, any exception the native side left pending is rethrown before
 * the value is returned, so native errors surface as managed exceptions. An instance either owns
 * its native object and deletes it in Dispose, or only drops its handle. Type and Tag are read
 * from the native library once.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35AvailDescriptor : CMpeg2Scte35SpliceDescriptor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by the native upcast function, while swigCPtr keeps
  /// the unconverted one. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg2Scte35AvailDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35AvailDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35AvailDescriptor obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // this line throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete and the handle is zeroed afterwards, so
        // a second Dispose skips the native delete. A borrowed object only loses its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35AvailDescriptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  static public void AutoUpcast(ref CMpeg2Scte35AvailDescriptor dibObject) {
  }

  static public CMpeg2Scte35AvailDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire is called on the source first; the new wrapper is then created as owner of the same
    // interface pointer.
    dibObject.Acquire();
    CMpeg2Scte35AvailDescriptor ret = new CMpeg2Scte35AvailDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }
  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  public CMpeg2Scte35AvailDescriptor() : this(ModulePINVOKE.new_CMpeg2Scte35AvailDescriptor(), true) {
    // A native failure during construction throws from the constructor itself.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Scte35AvailDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2Scte35AvailDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetProviderAvailId() {
    uint ret = ModulePINVOKE.CMpeg2Scte35AvailDescriptor_GetProviderAvailId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProviderAvailId(uint value) {
    // The outcome comes back as an owned Result; only a pending native exception throws.
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35AvailDescriptor_SetProviderAvailId(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2Scte35AvailDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte descriptor_length) {
    // descriptor_length is a byte, so only lengths from 0 to 255 can be passed.
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35AvailDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), descriptor_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35AvailDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35AvailDescriptor_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35AvailDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type and Tag are each fetched once, during static initialization of the class.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2Scte35AvailDescriptor_Type_get();
  public readonly static byte Tag = ModulePINVOKE.CMpeg2Scte35AvailDescriptor_Tag_get();
}

}
