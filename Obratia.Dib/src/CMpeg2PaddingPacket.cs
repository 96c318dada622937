/*
 * Wraps a native padding packet, a kind of coding unit, so managed code can set its padding,
 * measure it and move it through binary readers and writers. Every method passes the stored handle
 * to a ModulePINVOKE function and rethrows a pending native exception before returning its value.
 * The constructors, Dispose and Upcast follow the same ownership scheme: the base class keeps a
 * converted pointer, this class keeps the original one, and only an owning wrapper deletes the
 * native object. Type and Code are fetched from native code once, when the class is initialized.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg2PaddingPacket : CMpeg2CodingUnit {
  /// <summary>
  /// The pointer as this class sees it; the base class keeps its own converted copy under the same
  /// name.
  /// </summary>
  private new HandleRef swigCPtr;

  public CMpeg2PaddingPacket(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2PaddingPacket_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2PaddingPacket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the inherited flag first keeps base.Dispose and any second Dispose call from
        // deleting the object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2PaddingPacket(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2PaddingPacket dibObject) {
  }

  public static new CMpeg2PaddingPacket Upcast(CObject dibObject) {
    if (dibObject == null) return null;

    // The caller's object gets an extra reference because the new wrapper claims ownership of the
    // same native object.
    dibObject.Acquire();
    CMpeg2PaddingPacket dibDerefObject = new CMpeg2PaddingPacket(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibDerefObject);
    return dibDerefObject;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg2PaddingPacket() : this(ModulePINVOKE.new_CMpeg2PaddingPacket(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte GetUnitType() {
    byte vRet = ModulePINVOKE.CMpeg2PaddingPacket_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public ushort GetPacketLength() {
    ushort vRet = ModulePINVOKE.CMpeg2PaddingPacket_GetPacketLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public Result SetPaddingLength(ushort length) {
    // Ownership of the native result passes to the managed Result object, as in Read and Write.
    Result vRet = new Result(ModulePINVOKE.CMpeg2PaddingPacket_SetPaddingLength(swigCPtr, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override int GetLength() {
    int vRet = ModulePINVOKE.CMpeg2PaddingPacket_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  /// <summary>
  /// Unlike Write, reading also takes a type value, which is passed to native code unchanged along
  /// with the reader handle.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, uint type) {
    Result vRet = new Result(ModulePINVOKE.CMpeg2PaddingPacket_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result vRet = new Result(ModulePINVOKE.CMpeg2PaddingPacket_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return vRet;
  }

  public static readonly uint Type = ModulePINVOKE.CMpeg2PaddingPacket_Type_get();
  /// <summary>
  /// Like Type, this is fetched from native code once, during class initialization, and never
  /// changes afterward.
  /// </summary>
  public static readonly byte Code = ModulePINVOKE.CMpeg2PaddingPacket_Code_get();
}

}
