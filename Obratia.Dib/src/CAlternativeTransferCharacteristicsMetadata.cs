/*
 * Wraps a native alternative transfer characteristics SEI metadata element. It keeps its own
 * pointer, while the CSeiMetadata base receives the pointer converted by the native upcast call.
 * It stores one transfer characteristics byte and serializes it through GetLength, Read and Write.
 * Attach and Detach overloads move it between video properties and AVC or HEVC access units and
 * SEI messages. Each overload maps to its own native entry point, picked at compile time from the
 * argument types.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAlternativeTransferCharacteristicsMetadata : CSeiMetadata {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper is given the converted pointer while this class keeps the original; the two
  /// share the base's ownership flag.
  /// </summary>
  public CAlternativeTransferCharacteristicsMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAlternativeTransferCharacteristicsMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the shared flag before the native delete stops base.Dispose from deleting the same
  /// object a second time. The base still runs afterwards to drop its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAlternativeTransferCharacteristicsMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAlternativeTransferCharacteristicsMetadata dibObject) {
  #region dib_auto_upcasts
  #endregion
  }

  /// <summary>
  /// Acquires the source before creating an owning wrapper around its interface pointer. The empty
  /// AutoUpcast leaves the result as is.
  /// </summary>
  public new static CAlternativeTransferCharacteristicsMetadata Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAlternativeTransferCharacteristicsMetadata ret = new CAlternativeTransferCharacteristicsMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Copies another element into a new owned native element; a null element becomes a zero pointer.
  /// </summary>
  public CAlternativeTransferCharacteristicsMetadata(CAlternativeTransferCharacteristicsMetadata element) : this(ModulePINVOKE.new_CAlternativeTransferCharacteristicsMetadata__SWIG_0(CAlternativeTransferCharacteristicsMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty owned native element.
  /// </summary>
  public CAlternativeTransferCharacteristicsMetadata() : this(ModulePINVOKE.new_CAlternativeTransferCharacteristicsMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base check, so a call through a CSeiMetadata reference runs this element's
  /// native type test.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the Result-returning setters elsewhere, this returns nothing; failure surfaces only as
  /// a pending native exception.
  /// </summary>
  public void SetTransferCharacteristics(byte transfer_characteristics) {
    ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_SetTransferCharacteristics(swigCPtr, transfer_characteristics);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Length comes from the native element, and Read and Write override the base serialization with
  /// their own native calls.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The AVC and HEVC overloads call distinct native entry points. The choice is made from the
  /// static type of access, so a bare null argument has to be cast to pick one.
  /// </summary>
  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of Attach for a received SEI message. The HEVC overload takes an opaque message
  /// wrapper, and both return an owned Result.
  /// </summary>
  public override Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_Detach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base hook and fills the given property set natively; a null set is passed as a
  /// zero pointer.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base Type with this element's id, which is read once at type initialization.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CAlternativeTransferCharacteristicsMetadata_Type_get();
}

}
