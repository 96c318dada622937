/*
 * Wraps a native access-unit information record that sits in the adaptation-field hierarchy, and
 * forwards every operation to the native library through the handle it holds. Instances come from
 * the pointer constructor, the default constructor, the two Create overloads or Upcast. Getters
 * and setters cover coding format, presentation timestamp and frame rate, and Read and Write move
 * the record to and from readers, writers and byte arrays. Every native call is followed by a
 * check that rethrows any error the native side recorded. Dispose releases this level's handle
 * first and then the base levels' handles.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2AuInformation : CMpeg2AdaptationFieldData {
  /// <summary>
  /// Each level of the class hierarchy keeps its own handle, because the base class is given the
  /// separately upcast pointer rather than this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object, so passing true for a pointer
  /// that is also owned elsewhere would lead to two deletes.
  /// </summary>
  public CMpeg2AuInformation(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AuInformation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  public static HandleRef getCPtr(CMpeg2AuInformation obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of .NET
    // raising an exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from both deleting the object. The ownership
    // flag is cleared before the delete and the handle is zeroed afterwards, so a second call goes
    // straight to base.Dispose, which runs on every call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AuInformation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so the reference comes back unchanged, though every wrapper built in this
  /// class is still passed through it.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2AuInformation dibObject) {
  }

	public static CMpeg2AuInformation Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire is called on the source before a second, owning wrapper is built over its interface
    // pointer, and that pointer is wrapped without any type check.
    dibObject.Acquire();
    CMpeg2AuInformation theResult = new Obratia.Dib.CMpeg2AuInformation(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theResult);
    return theResult;
  }

	public object DebugProperties {
		get { return Module.DebugProperties.Create(this) ; }
	}

  public static Result Create(CMpeg2VideoAccessUnit access_unit, out CMpeg2AuInformation info) {
    // An 8-byte unmanaged slot, large enough for a pointer in 32- and 64-bit processes, receives
    // the address of the created object. It is zeroed first, so a call that stores nothing yields
    // null.
    IntPtr upcastSlot = Marshal.AllocHGlobal(8);
    HandleRef upcastSlotRef = new HandleRef(upcastSlot, upcastSlot);
    Marshal.WriteIntPtr(upcastSlot, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_Create__SWIG_0(Obratia.Dib.CMpeg2VideoAccessUnit.getCPtr(access_unit), upcastSlotRef), true);
      // Native errors are recorded rather than thrown across the boundary, and this check rethrows
      // them in .NET.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // This block runs even when the native call or the rethrow fails, so the slot is always
      // freed and info is always assigned. An object stored before a failure is still wrapped as
      // owned.
      IntPtr theResult = Marshal.ReadIntPtr(upcastSlot);
      Marshal.FreeHGlobal(upcastSlot);
      if (theResult == IntPtr.Zero) {
        info = null;
      } else {
        info = new CMpeg2AuInformation(theResult, true);
        AutoUpcast(ref info);
      }
    }
  }

  /// <summary>
  /// The slot pattern is the same as in the first Create, but the record is built from an AVC
  /// decoder configuration plus an AVC access unit instead of a video access unit.
  /// </summary>
  public static Result Create(CMpeg4AvcDecoderConfiguration config, CMpegAvcAccessUnit access, out CMpeg2AuInformation info) {
    IntPtr upcastSlot = Marshal.AllocHGlobal(8);
    HandleRef upcastSlotRef = new HandleRef(upcastSlot, upcastSlot);
    Marshal.WriteIntPtr(upcastSlot, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_Create__SWIG_1(Obratia.Dib.CMpeg4AvcDecoderConfiguration.getCPtr(config), Obratia.Dib.CMpegAvcAccessUnit.getCPtr(access), upcastSlotRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr theResult = Marshal.ReadIntPtr(upcastSlot);
      Marshal.FreeHGlobal(upcastSlot);
      if (theResult == IntPtr.Zero) {
        info = null;
      } else {
        info = new CMpeg2AuInformation(theResult, true);
        AutoUpcast(ref info);
      }
    }
  }

  public CMpeg2AuInformation() : this(ModulePINVOKE.new_CMpeg2AuInformation(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetCodingFormat() {
    byte ret = ModulePINVOKE.CMpeg2AuInformation_GetCodingFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCodingFormat(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_SetCodingFormat(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPresentationTimestamp() {
    long ret = ModulePINVOKE.CMpeg2AuInformation_GetPresentationTimestamp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPresentationTimestamp(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_SetPresentationTimestamp(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetFrameRate() {
    byte ret = ModulePINVOKE.CMpeg2AuInformation_GetFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rate is passed as a double, whereas GetFrameRate returns a byte.
  /// </summary>
  public Result SetFrameRate(double value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_SetFrameRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetLength() {
    byte ret = ModulePINVOKE.CMpeg2AuInformation_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte GetDataFieldLength() {
    byte ret = ModulePINVOKE.CMpeg2AuInformation_GetDataFieldLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads from a binary reader and hands data_field_length to native code unchanged, while the
  /// CByteArray overload below reads from a buffer instead.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte data_field_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_field_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed 8-byte slot as Create. On success buffer owns a new native byte array,
  /// and it is null when nothing was stored.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr upcastSlot = Marshal.AllocHGlobal(8);
    HandleRef upcastSlotRef = new HandleRef(upcastSlot, upcastSlot);
    Marshal.WriteIntPtr(upcastSlot, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AuInformation_Write__SWIG_1(swigCPtr, upcastSlotRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr theResult = Marshal.ReadIntPtr(upcastSlot);
      Marshal.FreeHGlobal(upcastSlot);
      if (theResult == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(theResult, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// These values are fetched from the native library once, when the class is first initialized,
  /// and a failure there surfaces as a TypeInitializationException on first use of the class.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2AuInformation_Type_get();
  public static readonly byte Tag = ModulePINVOKE.CMpeg2AuInformation_Tag_get();
  public static readonly byte H262 = ModulePINVOKE.CMpeg2AuInformation_H262_get();
  public static readonly byte H264 = ModulePINVOKE.CMpeg2AuInformation_H264_get();
  public static readonly byte VC1 = ModulePINVOKE.CMpeg2AuInformation_VC1_get();
  public static readonly byte H264_IDR = ModulePINVOKE.CMpeg2AuInformation_H264_IDR_get();
  public static readonly byte H264_I = ModulePINVOKE.CMpeg2AuInformation_H264_I_get();
  public static readonly byte H264_P = ModulePINVOKE.CMpeg2AuInformation_H264_P_get();
  public static readonly byte H264_B = ModulePINVOKE.CMpeg2AuInformation_H264_B_get();
  public static readonly byte H262_I = ModulePINVOKE.CMpeg2AuInformation_H262_I_get();
  public static readonly byte H262_P = ModulePINVOKE.CMpeg2AuInformation_H262_P_get();
  public static readonly byte H262_B = ModulePINVOKE.CMpeg2AuInformation_H262_B_get();
  public static readonly byte FrameRateForbidden = ModulePINVOKE.CMpeg2AuInformation_FrameRateForbidden_get();
  public static readonly byte FrameRate23_97 = ModulePINVOKE.CMpeg2AuInformation_FrameRate23_97_get();
  public static readonly byte FrameRate24 = ModulePINVOKE.CMpeg2AuInformation_FrameRate24_get();
  public static readonly byte FrameRate25 = ModulePINVOKE.CMpeg2AuInformation_FrameRate25_get();
  public static readonly byte FrameRate29_97 = ModulePINVOKE.CMpeg2AuInformation_FrameRate29_97_get();
  public static readonly byte FrameRate30 = ModulePINVOKE.CMpeg2AuInformation_FrameRate30_get();
  public static readonly byte FrameRate50 = ModulePINVOKE.CMpeg2AuInformation_FrameRate50_get();
  public static readonly byte FrameRate59_94 = ModulePINVOKE.CMpeg2AuInformation_FrameRate59_94_get();
  public static readonly byte FrameRate60 = ModulePINVOKE.CMpeg2AuInformation_FrameRate60_get();

}

}
