/*
 * Wraps a native AVC media sample and forwards construction, reference checks, access-unit access,
 * length and reading and writing to the native library. Samples can be created from raw memory, an
 * elementary packet, another sample, or with no arguments. Each call rethrows any error that
 * native code recorded, and Dispose frees this level's handle before the base class's.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2AvcSample : CMpeg2MediaSample {
  /// <summary>
  /// This handle is separate from the upcast handle held by CMpeg2MediaSample.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2AvcSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AvcSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  public static HandleRef getCPtr(CMpeg2AvcSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the ownership flag before the delete and zeroes the handle afterwards, so repeated
  /// calls delete once, and base.Dispose runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AvcSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AvcSample dibObject) {
  }

	public static CMpeg2AvcSample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source is acquired and its interface pointer is then wrapped as owning, with no type
    // check.
    dibObject.Acquire();
    CMpeg2AvcSample theResult = new Obratia.Dib.CMpeg2AvcSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref theResult);
    return theResult;
  }

	public object DebugProperties {
		get { return Module.DebugProperties.Create(this) ; }
	}

  /// <summary>
  /// data and length go to native code unchanged. The zeroed 8-byte slot receives the new sample,
  /// and sample is null when nothing was stored, even if an exception follows.
  /// </summary>
  public static Result Create(IntPtr data, int length, out CMpeg2AvcSample sample) {
    IntPtr upcastSlot = Marshal.AllocHGlobal(8);
    HandleRef upcastSlotRef = new HandleRef(upcastSlot, upcastSlot);
    Marshal.WriteIntPtr(upcastSlot, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AvcSample_Create(data, length, upcastSlotRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr theResult = Marshal.ReadIntPtr(upcastSlot);
      Marshal.FreeHGlobal(upcastSlot);
      if (theResult == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CMpeg2AvcSample(theResult, true);
        AutoUpcast(ref sample);
      }
    }
  }

  public CMpeg2AvcSample() : this(ModulePINVOKE.new_CMpeg2AvcSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null packet is passed as a zero pointer rather than rejected here.
  /// </summary>
  public CMpeg2AvcSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2AvcSample__SWIG_1(Obratia.Dib.CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code makes the copy from the other sample's pointer.
  /// </summary>
  public CMpeg2AvcSample(CMpeg2AvcSample sample) : this(ModulePINVOKE.new_CMpeg2AvcSample__SWIG_2(Obratia.Dib.CMpeg2AvcSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsReference() {
    bool ret = ModulePINVOKE.CMpeg2AvcSample_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpegAvcAccessUnit GetAccessUnit() {
    IntPtr tmp = ModulePINVOKE.CMpeg2AvcSample_GetAccessUnit(swigCPtr);
    // A zero pointer gives null, and otherwise the access unit is wrapped as owning. The wrapper
    // is built before any pending native error is rethrown.
    CMpegAvcAccessUnit ret = (tmp == IntPtr.Zero) ? null : new CMpegAvcAccessUnit(tmp, true);
    CMpegAvcAccessUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAccessUnit(CMpegAvcAccessUnit item) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AvcSample_SetAccessUnit(swigCPtr, Obratia.Dib.CMpegAvcAccessUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2AvcSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three Read overloads take a byte array, a memory stream, or a stream plus an explicit
  /// length. Each one forwards to its own native entry point and returns that Result.
  /// </summary>
  public override Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AvcSample_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CMemoryStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AvcSample_Read__SWIG_1(swigCPtr, CMemoryStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AvcSample_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AvcSample_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AvcSample_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2AvcSample_Type_get();
}

}
