/*
 * Wraps a native HEVC access unit object behind a managed class and forwards each operation to a
 * native entry point. Instances are built from a raw pointer plus an ownership flag, either by the
 * Create factories, the copy constructor, Upcast or ToAccessUnit. Every forwarding call checks for
 * a pending native exception afterwards and rethrows it in managed code. Dispose releases the
 * native object only when this wrapper owns it, then chains to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpegHevcAccessUnit : CMpegVideoHevcAccessUnit {
  /// <summary>
  /// Holds the pointer as this derived type, separate from the upcast pointer the base class keeps;
  /// HandleRef keeps this wrapper reachable for the duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type by the native upcast, while this class
  /// stores the original pointer for its own calls.
  /// </summary>
  public CMpegHevcAccessUnit(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegHevcAccessUnit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegHevcAccessUnit obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight through to native
    // functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serializes disposal, and clearing the ownership flag before the delete means a
    // repeated Dispose never deletes the same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegHevcAccessUnit(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so later calls on this wrapper
        // see a zero pointer rather than a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path so the base wrapper releases its own state too.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpegHevcAccessUnit dibObject)
{
}


  public static CMpegHevcAccessUnit Upcast(CObject dibObject) {
		if (dibObject != null)
		{
		dibObject.Acquire();
		// The new wrapper owns the pointer taken from GetInterfaceCPtr, so disposing it runs the
		// native delete on its own, apart from dibObject; Acquire on the source is called first.
		CMpegHevcAccessUnit rc = new CMpegHevcAccessUnit(dibObject.GetInterfaceCPtr().Handle, true);
		AutoUpcast(ref rc);
		return rc;
		}
		else
		{
			return null;
		}
	}


  public System.Object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// These byte constants are read from the native side once, when the type is initialized, rather
  /// than written here.
  /// </summary>
  public static readonly byte AUD = ModulePINVOKE.CMpegHevcAccessUnit_AUD_get();
  public static readonly byte VPS = ModulePINVOKE.CMpegHevcAccessUnit_VPS_get();
  public static readonly byte SPS = ModulePINVOKE.CMpegHevcAccessUnit_SPS_get();
  public static readonly byte PPS = ModulePINVOKE.CMpegHevcAccessUnit_PPS_get();

  public static CMpegHevcAccessUnit Create(CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcAccessUnit_Create__SWIG_0(CByteArray.getCPtr(buffer), length);
    // A zero pointer from the native factory yields null instead of an exception, unless the
    // native side also left a pending exception.
    CMpegHevcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcAccessUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CMpegHevcAccessUnit Create(uint format, CMpeg4HevcDecoderConfiguration config, CByteArray buffer, int length) {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcAccessUnit_Create__SWIG_1(format, CMpeg4HevcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length);
    CMpegHevcAccessUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcAccessUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result Create(CByteArray buffer, int length, out CMpegHevcAccessUnit access_unit) {
    // An 8-byte unmanaged slot is large enough for a pointer in 32- or 64-bit processes; it is
    // zeroed first so that if the native call writes nothing, access_unit comes out null.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef t = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_Create__SWIG_2(CByteArray.getCPtr(buffer), length, t), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block runs even when the pending exception is thrown, so the slot is always
      // freed and the out parameter is always assigned; any pointer written is wrapped with
      // ownership.
      IntPtr cPtr2 = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (cPtr2 == IntPtr.Zero) {
        access_unit = null;
      }
      else {
        access_unit = new CMpegHevcAccessUnit(cPtr2, true);
      }
    }
  }

  public static Result Create(uint format, CMpeg4HevcDecoderConfiguration config, CByteArray buffer, int length, out CMpegHevcAccessUnit access_unit) {
    // Same out-pointer pattern as the shorter overload, adding the format and decoder
    // configuration arguments.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef t = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_Create__SWIG_3(format, CMpeg4HevcDecoderConfiguration.getCPtr(config), CByteArray.getCPtr(buffer), length, t), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr cPtr2 = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (cPtr2 == IntPtr.Zero) {
        access_unit = null;
      }
      else {
        access_unit = new CMpegHevcAccessUnit(cPtr2, true);
      }
    }
  }

  public CMpegHevcAccessUnit() : this(ModulePINVOKE.new_CMpegHevcAccessUnit__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null source passes a zero pointer to the native copy constructor, which decides how to
  /// handle it.
  /// </summary>
  public CMpegHevcAccessUnit(CMpegHevcAccessUnit that) : this(ModulePINVOKE.new_CMpegHevcAccessUnit__SWIG_1(CMpegHevcAccessUnit.getCPtr(that)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsInstantaneousDecodingRefresh() {
    bool ret = ModulePINVOKE.CMpegHevcAccessUnit_IsInstantaneousDecodingRefresh(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsIntraRandomAccessPoint() {
    bool ret = ModulePINVOKE.CMpegHevcAccessUnit_IsIntraRandomAccessPoint(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetPictureType(CMpeg4HevcDecoderConfiguration config, out byte pic_type) {
    // The native call fills pic_type directly through the out parameter; the returned Result
    // wrapper owns the native result it was given.
    Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_GetPictureType(swigCPtr, CMpeg4HevcDecoderConfiguration.getCPtr(config), out pic_type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetPictureStructure(CMpeg4HevcDecoderConfiguration config, out byte structure) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_GetPictureStructure(swigCPtr, CMpeg4HevcDecoderConfiguration.getCPtr(config), out structure), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSeiMessages(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t messages) {
    // The argument wraps a pointer to a list pointer, so the native side can write the list
    // location through it.
    Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_GetSeiMessages(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CMpegVideoSeiMessage_t.getCPtr(messages)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result InsertSeiMessage(SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_InsertSeiMessage(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// signature and length are passed to native code unchanged as a raw pointer and a count; the
  /// caller keeps that memory valid for the call.
  /// </summary>
  public Result RemoveSeiMessages(int payload_type, IntPtr signature, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_RemoveSeiMessages(swigCPtr, payload_type, signature, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustNalHrdBitrate(double value) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_AdjustNalHrdBitrate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFixedHrdFrameRate() {
    Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_SetFixedHrdFrameRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ToAccessUnit(uint format, CMpeg4HevcDecoderConfiguration config, byte nal_units, out CMpegHevcAccessUnit access_unit) {
    // Uses the same zeroed out-pointer slot as the Create overloads: the caller receives null when
    // no access unit is produced, or a new owning wrapper otherwise.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef t = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegHevcAccessUnit_ToAccessUnit(swigCPtr, format, CMpeg4HevcDecoderConfiguration.getCPtr(config), nal_units, t), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr cPtr2 = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (cPtr2 == IntPtr.Zero) {
        access_unit = null;
      }
      else {
        access_unit = new CMpegHevcAccessUnit(cPtr2, true);
      }
    }
  }

}

}
