/*
 * Wraps a native video media header, a full box whose content is a graphics mode and three colour
 * components. Managed code creates it empty or at a given position and size, then reads or
 * replaces the four values together. It is serialized through the overridden size, read and write
 * calls. Each call forwards the stored native pointer and rethrows any exception native code left
 * pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4VideoMediaHeader : CMpeg4FullBox {
  /// <summary>
  /// Pointer at this class's level, kept apart from the upcast pointer handed to the full-box base.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg4VideoMediaHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4VideoMediaHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4VideoMediaHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only while this wrapper still owns the native header. Wrappers built with
          // ownership false never delete it.
          ModulePINVOKE.delete_CMpeg4VideoMediaHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4VideoMediaHeader dibObject) {
  }

  public static CMpeg4VideoMediaHeader Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire precedes the owning wrapper below, which deletes the native object on Dispose.
    dibObject.Acquire();
    CMpeg4VideoMediaHeader objectToUpcast = new CMpeg4VideoMediaHeader(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg4VideoMediaHeader.AutoUpcast(ref objectToUpcast);
    return objectToUpcast;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Fetched from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4VideoMediaHeader_Type_get();
  public CMpeg4VideoMediaHeader() : this(ModulePINVOKE.new_CMpeg4VideoMediaHeader__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The 64-bit position and 32-bit size are handed unchanged to the native constructor.
  /// </summary>
  public CMpeg4VideoMediaHeader(long position, uint size) : this(ModulePINVOKE.new_CMpeg4VideoMediaHeader__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetGraphicsMode(out ushort mode, out ushort red, out ushort green, out ushort blue) {
    // All four values are read together in one native call. There is no getter for a single
    // component.
    ModulePINVOKE.CMpeg4VideoMediaHeader_GetGraphicsMode(swigCPtr, out mode, out red, out green, out blue);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGraphicsMode(ushort mode, ushort red, ushort green, ushort blue) {
    // Mode and colour are set together in one call, mirroring the getter above.
    ModulePINVOKE.CMpeg4VideoMediaHeader_SetGraphicsMode(swigCPtr, mode, red, green, blue);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4VideoMediaHeader_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4VideoMediaHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4VideoMediaHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
