/*
 * Wraps a native Ec3 sample, a media sample that can be built empty, from an elementary packet, or
 * as a copy of another sample. It then holds CMpeg2Ec3Frame objects or raw bytes. Frames go in
 * through AddFrame and come back through a native enumerator from GetFrames. The sample's bytes
 * come out of GetSample and go in through SetSample overloads that take a CByteArray, a CByteArray
 * with a length, or a raw pointer. Length, read and write override CMpeg2MediaSample, so code
 * holding the base type reaches these native versions, and every call throws an exception the
 * native side left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Ec3Sample : CMpeg2MediaSample {
  private HandleRef swigCPtr;

  /// <summary>
  /// CMpeg2MediaSample gets the pointer converted to its own type and holds the shared ownership
  /// flag.
  /// </summary>
  public CMpeg2Ec3Sample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Ec3Sample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Ec3Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited flag is cleared before the delete, so a repeat Dispose or the base's Dispose
  /// does not delete the object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Ec3Sample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CMpeg2Ec3Sample dibObject) {
  }

  public static new CMpeg2Ec3Sample Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // Acquire runs before wrapping because the wrapper is created as owner.
    dibObject.Acquire();

    CMpeg2Ec3Sample ret = new CMpeg2Ec3Sample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);

    return ret;
  }

  public object DebugProperties
  {
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
  }

  public CMpeg2Ec3Sample() : this(ModulePINVOKE.new_CMpeg2Ec3Sample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The packet is passed only as a pointer, and a null packet becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public CMpeg2Ec3Sample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2Ec3Sample__SWIG_1(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Ec3Sample(CMpeg2Ec3Sample sample) : this(ModulePINVOKE.new_CMpeg2Ec3Sample__SWIG_2(CMpeg2Ec3Sample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t GetFrames() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Ec3Sample_GetFrames(swigCPtr);
    // The enumerator is wrapped with ownership false, so disposing the wrapper never deletes the
    // native enumerator, and freeing it is not this wrapper's job.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2Ec3Frame_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the frame's native pointer crosses over, and this wrapper keeps no .NET reference to the
  /// frame.
  /// </summary>
  public Result AddFrame(CMpeg2Ec3Frame frame) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_AddFrame(swigCPtr, CMpeg2Ec3Frame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSample(out CByteArray buffer) {
    // This follows the same out-slot steps as CMpeg2Ec3Frame.Read. An 8-byte pointer slot is
    // zeroed first, so buffer stays null if native code stores nothing.
    IntPtr outptr_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef pout_buffer = new System.Runtime.InteropServices.HandleRef(outptr_buffer, outptr_buffer);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(outptr_buffer, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_GetSample(swigCPtr, pout_buffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tmpout_buffer = System.Runtime.InteropServices.Marshal.ReadIntPtr(outptr_buffer);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(outptr_buffer);
      if (tmpout_buffer == System.IntPtr.Zero) { buffer = null; }
      else { buffer = new CByteArray(tmpout_buffer, true); CByteArray.AutoUpcast(ref buffer); }
    }
  }

  public Result SetSample(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_SetSample__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_SetSample__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code reads from data during the call, so the memory behind it must stay valid until the
  /// call returns.
  /// </summary>
  public Result SetSample(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_SetSample__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CMpeg2Ec3Sample_GetSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Ec3Sample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_Read__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ec3Sample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is read from the native library once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2Ec3Sample_Type_get();
}
}
