/*
 * Wraps a native AC-3 sample object behind a managed class, and each method forwards to a matching
 * ModulePINVOKE entry point through the stored handle. The wrapper can be built around a native
 * object that something else created, or by one of the constructors, which create a new native
 * object. Every native call is followed by a check of ModulePINVOKE.SWIGPendingException, so an
 * error raised natively surfaces as a managed exception once the call returns. Objects returned
 * from native code are wrapped with ownership, and a zero pointer becomes null.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Ac3Sample : CMpeg2MediaSample {
  /// <summary>
  /// Handle to this class's own view of the native object; the base class keeps a separate handle
  /// to the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the pointer converted by CMpeg2Ac3Sample_SWIGUpcast, while this class stores
  /// the unconverted cPtr. The cMemoryOwn flag decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg2Ac3Sample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Ac3Sample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
  /// the call throwing in managed code.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2Ac3Sample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected override void Dispose(bool disposing) {
    // Locking on the instance makes concurrent Dispose calls run one at a time. The first call
    // deletes and zeroes the handle, so later calls find zero and skip the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before delete and stays false when
          // base.Dispose runs, so the base never sees this object as owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Ac3Sample(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so no later call can
        // reach a pointer that may be gone.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// The native type id is read once, in the type initializer; if that native call fails, the type
  /// fails with TypeInitializationException.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2Ac3Sample_Type_get();
  public static void AutoUpcast(ref CMpeg2Ac3Sample dibObject)
  {
  }
  public static CMpeg2Ac3Sample Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    // Acquire is called on the source object before the new wrapper, created with ownership set,
    // takes its interface pointer.
    dibObject.Acquire();
    CMpeg2Ac3Sample result = new CMpeg2Ac3Sample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// Each public constructor creates a new native object and chains to the pointer constructor with
  /// ownership true, so Dispose or the finalizer deletes it. A null frame, packet or sample reaches
  /// native code as a zero pointer, because getCPtr maps null that way.
  /// </summary>
  public CMpeg2Ac3Sample(CMpeg2Ac3Frame frame) : this(ModulePINVOKE.new_CMpeg2Ac3Sample__SWIG_0(CMpeg2Ac3Frame.getCPtr(frame)), true) {
    // The check runs after the chained constructor has already stored the handle, so a pending
    // native error throws from the constructor.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Ac3Sample() : this(ModulePINVOKE.new_CMpeg2Ac3Sample__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Ac3Sample(CMpeg2ElementaryPacket packet, CMpeg2Ac3Frame frame) : this(ModulePINVOKE.new_CMpeg2Ac3Sample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2Ac3Frame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Ac3Sample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2Ac3Sample__SWIG_3(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Ac3Sample(CMpeg2Ac3Sample sample) : this(ModulePINVOKE.new_CMpeg2Ac3Sample__SWIG_4(CMpeg2Ac3Sample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Ac3Frame GetFrame() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2Ac3Sample_GetFrame(swigCPtr);
    // A zero pointer becomes null; any other pointer is wrapped as owned, so the caller must
    // dispose the returned frame.
    CMpeg2Ac3Frame ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2Ac3Frame(cPtr, true);
CMpeg2Ac3Frame.AutoUpcast(ref ret);;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFrame(CMpeg2Ac3Frame frame) {
    // The native status is wrapped in an owned Result, which the caller should dispose.
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Sample_SetFrame(swigCPtr, CMpeg2Ac3Frame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetSample() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2Ac3Sample_GetSample(swigCPtr);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
CByteArray.AutoUpcast(ref ret);;
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Sample_SetSample__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Sample_SetSample__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(IntPtr data, int length) {
    // The raw data pointer and length are passed through without checks, so the memory must stay
    // valid for the whole call.
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Sample_SetSample__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CMpeg2Ac3Sample_GetSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base length with the native AC-3 sample length.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Ac3Sample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Sample_Read__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the one-argument Read, but the length is passed through to native code unchecked.
  /// </summary>
  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Sample_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Ac3Sample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
