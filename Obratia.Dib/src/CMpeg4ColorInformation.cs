/*
 * Wraps a native color-information box behind a managed class derived from CMpeg4Box. Each
 * accessor passes the held native pointer to a matching ModulePINVOKE entry point, then rethrows
 * any exception the native side left pending before it returns. Setters and the Read, Write and
 * GetProperties overrides wrap the returned pointer in a Result that owns its memory. Both public
 * constructors take ownership of the new native object, and Dispose deletes it at most once before
 * the base class disposes. The static fields are read from native getters once, when the type is
 * initialized.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg4ColorInformation : CMpeg4Box {
  /// <summary>
  /// Pointer to this class's own native object, kept apart from the pointer the base class holds.
  /// Dispose sets it to IntPtr.Zero, so any call made after disposal passes a null handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after CMpeg4ColorInformation_SWIGUpcast converts it, while this
  /// class keeps cPtr unchanged. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg4ColorInformation(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4ColorInformation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef around IntPtr.Zero, so callers can pass null straight into
  /// native calls without checking it first.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4ColorInformation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// The lock keeps concurrent Dispose calls from deleting twice. Clearing swigCMemOwn before the
  /// delete means a repeat call cannot delete again. base.Dispose runs even when the pointer was
  /// already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4ColorInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
/// <summary>
/// Empty hook, so Upcast returns the instance it built unchanged.
/// </summary>
public static void AutoUpcast(ref CMpeg4ColorInformation dibObject) {
}

/// <summary>
/// Returns null for null input. Acquire is called on the source object, then a new wrapper is built
/// over its interface pointer with ownership set to true. That wrapper's Dispose will therefore
/// call delete_CMpeg4ColorInformation on the pointer.
/// </summary>
public static CMpeg4ColorInformation Upcast(CObject dibObject)
{
	if (dibObject == null)
		return null;
	dibObject.Acquire();
	CMpeg4ColorInformation upcastDibObject = new CMpeg4ColorInformation(dibObject.GetInterfaceCPtr().Handle, true);
	AutoUpcast(ref upcastDibObject);
	return upcastDibObject;
}

/// <summary>
/// Each read builds a new object through Module.DebugProperties.Create.
/// </summary>
public object DebugProperties
{
	get { return Obratia.Dib.Module.DebugProperties.Create(this); }
}


  /// <summary>
  /// Owns the object it creates. The pending-exception check runs only after the chained
  /// constructor has already built the wrapper.
  /// </summary>
  public CMpeg4ColorInformation() : this(ModulePINVOKE.new_CMpeg4ColorInformation__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes position and size to the native constructor and, like the default constructor, takes
  /// ownership of the result.
  /// </summary>
  public CMpeg4ColorInformation(long position, uint size) : this(ModulePINVOKE.new_CMpeg4ColorInformation__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every getter here follows this pattern: it reads the value, and if the native call left an
  /// exception pending, it throws that exception and drops the value.
  /// </summary>
  public uint GetParameterType() {
    uint ret = ModulePINVOKE.CMpeg4ColorInformation_GetParameterType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint fields VideoParameterType, ExtendedVideoParameterType and PrintParameterType below
  /// are of this argument's type. The returned Result owns its native memory, which the caller
  /// should dispose.
  /// </summary>
  public Result SetParameterType(uint color_type) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_SetParameterType(swigCPtr, color_type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the ushort that the ColorPrimaries_ and Primaries_ fields below are compared against.
  /// </summary>
  public ushort GetColorPrimaries() {
    ushort ret = ModulePINVOKE.CMpeg4ColorInformation_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetColorPrimaries(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_SetColorPrimaries(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern, for values of the kind held by the TransferCharacteristics_ and Transfer_
  /// fields.
  /// </summary>
  public ushort GetTransferCharacteristics() {
    ushort ret = ModulePINVOKE.CMpeg4ColorInformation_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTransferCharacteristics(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_SetTransferCharacteristics(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern, for values of the kind held by the MatrixCoefficients_ and Matrix_ fields.
  /// </summary>
  public ushort GetMatrixCoefficients() {
    ushort ret = ModulePINVOKE.CMpeg4ColorInformation_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMatrixCoefficients(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_SetMatrixCoefficients(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same read-then-check pattern, returning a bool rather than a code.
  /// </summary>
  public bool GetFullRangeFlag() {
    bool ret = ModulePINVOKE.CMpeg4ColorInformation_GetFullRangeFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFullRangeFlag(bool value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_SetFullRangeFlag(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The override means a caller holding a CMpeg4Box reference gets this class's native size
  /// routine through virtual dispatch.
  /// </summary>
  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4ColorInformation_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader is unwrapped with getCPtr, so a null reader reaches native code as a null handle.
  /// The result is returned in an owning Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors Read, with the writer unwrapped the same way.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The properties object is filled through native code. A null argument is passed on as a null
  /// handle.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4ColorInformation_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These static readonly fields are set once, in declaration order, when the type is initialized.
  /// If any getter throws, the type fails to initialize with TypeInitializationException. None of
  /// them checks for a pending exception.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4ColorInformation_Type_get();
  public readonly static uint VideoParameterType = ModulePINVOKE.CMpeg4ColorInformation_VideoParameterType_get();
  public readonly static uint ExtendedVideoParameterType = ModulePINVOKE.CMpeg4ColorInformation_ExtendedVideoParameterType_get();
  public readonly static uint PrintParameterType = ModulePINVOKE.CMpeg4ColorInformation_PrintParameterType_get();
  /// <summary>
  /// Values for SetColorPrimaries. The prefixes differ between ColorPrimaries_ and Primaries_, but
  /// every field is a ushort.
  /// </summary>
  public readonly static ushort ColorPrimaries_ITU_R_709_5 = ModulePINVOKE.CMpeg4ColorInformation_ColorPrimaries_ITU_R_709_5_get();
  public readonly static ushort ColorPrimaries_Unspecified = ModulePINVOKE.CMpeg4ColorInformation_ColorPrimaries_Unspecified_get();
  public readonly static ushort ColorPrimaries_ITU_R_470_2_B_G = ModulePINVOKE.CMpeg4ColorInformation_ColorPrimaries_ITU_R_470_2_B_G_get();
  public readonly static ushort ColorPrimaries_SMPTE_170M = ModulePINVOKE.CMpeg4ColorInformation_ColorPrimaries_SMPTE_170M_get();
  public readonly static ushort ColorPrimaries_ITU_R_2020 = ModulePINVOKE.CMpeg4ColorInformation_ColorPrimaries_ITU_R_2020_get();
  public readonly static ushort Primaries_P3_DCI = ModulePINVOKE.CMpeg4ColorInformation_Primaries_P3_DCI_get();
  public readonly static ushort Primaries_P3_D65 = ModulePINVOKE.CMpeg4ColorInformation_Primaries_P3_D65_get();
  /// <summary>
  /// Values for SetTransferCharacteristics, under both the TransferCharacteristics_ and Transfer_
  /// prefixes.
  /// </summary>
  public readonly static ushort TransferCharacteristics_ITU_R_709_5 = ModulePINVOKE.CMpeg4ColorInformation_TransferCharacteristics_ITU_R_709_5_get();
  public readonly static ushort TransferCharacteristics_Unspecified = ModulePINVOKE.CMpeg4ColorInformation_TransferCharacteristics_Unspecified_get();
  public readonly static ushort TransferCharacteristics_SMPTE_240M = ModulePINVOKE.CMpeg4ColorInformation_TransferCharacteristics_SMPTE_240M_get();
  public readonly static ushort TransferCharacteristics_IEC_61966_2_1 = ModulePINVOKE.CMpeg4ColorInformation_TransferCharacteristics_IEC_61966_2_1_get();
  public readonly static ushort Transfer_ITU_R_2020_10BIT = ModulePINVOKE.CMpeg4ColorInformation_Transfer_ITU_R_2020_10BIT_get();
  public readonly static ushort Transfer_ITU_R_2020_12BIT = ModulePINVOKE.CMpeg4ColorInformation_Transfer_ITU_R_2020_12BIT_get();
  public readonly static ushort Transfer_ST_2084 = ModulePINVOKE.CMpeg4ColorInformation_Transfer_ST_2084_get();
  public readonly static ushort Transfer_ST_428_1 = ModulePINVOKE.CMpeg4ColorInformation_Transfer_ST_428_1_get();
  public readonly static ushort Transfer_STD_B67_HLG = ModulePINVOKE.CMpeg4ColorInformation_Transfer_STD_B67_HLG_get();
  /// <summary>
  /// Values for SetMatrixCoefficients, under both the MatrixCoefficients_ and Matrix_ prefixes.
  /// </summary>
  public readonly static ushort Matrix_RGB = ModulePINVOKE.CMpeg4ColorInformation_Matrix_RGB_get();
  public readonly static ushort MatrixCoefficients_ITU_R_709_5 = ModulePINVOKE.CMpeg4ColorInformation_MatrixCoefficients_ITU_R_709_5_get();
  public readonly static ushort MatrixCoefficients_Unspecified = ModulePINVOKE.CMpeg4ColorInformation_MatrixCoefficients_Unspecified_get();
  public readonly static ushort Matrix_ITU_R_601_4 = ModulePINVOKE.CMpeg4ColorInformation_Matrix_ITU_R_601_4_get();
  public readonly static ushort MatrixCoefficients_SMPTE_240M = ModulePINVOKE.CMpeg4ColorInformation_MatrixCoefficients_SMPTE_240M_get();
  public readonly static ushort Matrix_ITU_R_2020_NONCONSTANT_LUMINANCE = ModulePINVOKE.CMpeg4ColorInformation_Matrix_ITU_R_2020_NONCONSTANT_LUMINANCE_get();
  public readonly static ushort Matrix_ITU_R_2020_CONSTANT_LUMINANCE = ModulePINVOKE.CMpeg4ColorInformation_Matrix_ITU_R_2020_CONSTANT_LUMINANCE_get();
}

}
