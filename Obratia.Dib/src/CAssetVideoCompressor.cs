/*
 * Wraps a native video compressor object so managed code can configure it and feed it samples.
 * Each method passes the stored native handle to a matching ModulePINVOKE entry point and wraps
 * any returned pointer or result code in a managed object. It then rethrows any exception the
 * native layer left pending. The wrapper keeps its own pointer in swigCPtr, while the base class
 * gets the pointer converted by the upcast call. The inherited swigCMemOwn flag decides whether
 * disposal deletes the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetVideoCompressor : CAssetVideoWriter {
  /// <summary>
  /// Pointer to the native object as this class sees it; pairing it with this in a HandleRef keeps
  /// the wrapper reachable for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer only after native upcasting, which may differ from cPtr, so each
  /// level of the hierarchy stores its own view of the object.
  /// </summary>
  public CAssetVideoCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetVideoCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetVideoCompressor obj) {
    // A null wrapper yields a zero handle, so the native side receives a null pointer and no
    // managed exception is thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a second Dispose cannot delete the same
        // native object twice; a wrapper that does not own the object only forgets its pointer.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base disposal runs after this level is cleared, and it runs whether or not this level
      // held a pointer.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetVideoCompressor dibObject) {
  }

  public static CAssetVideoCompressor Upcast(CObject dibObject) {
    if (dibObject==null)
      return null;
    // Acquire is called on the source before the new wrapper is built with ownership set to true,
    // so disposing the result runs the native delete for that pointer.
    dibObject.Acquire();
    CAssetVideoCompressor result = new CAssetVideoCompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The native object is created and wrapped as owned first; if the native call left an exception
  /// pending, the throw happens after the wrapper already exists.
  /// </summary>
  public CAssetVideoCompressor(CVideoProperties outputProperties, uint codecType) : this(ModulePINVOKE.new_CAssetVideoCompressor(CVideoProperties.getCPtr(outputProperties), codecType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoCompressor_GetFormats(swigCPtr);
    // A zero pointer maps to null, not an empty list; a non-zero pointer is wrapped with ownership
    // set to true.
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoCompressor_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CVideoProperties GetOutputProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoCompressor_GetOutputProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    // Passed by ref, so AutoUpcast may replace the wrapper before it is returned.
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEncodeDuplicateFrames(bool encodeDuplicateFrames) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoCompressor_SetEncodeDuplicateFrames(swigCPtr, encodeDuplicateFrames), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetEncodeDuplicateFrames(out bool encodeDuplicateFrames) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoCompressor_GetEncodeDuplicateFrames(swigCPtr, out encodeDuplicateFrames), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoCompressor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoCompressor_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVideoCompressor GetCompressor() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoCompressor_GetCompressor(swigCPtr);
    CVideoCompressor ret = (cPtr == IntPtr.Zero) ? null : new CVideoCompressor(cPtr, true);
    CVideoCompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteSample(CVideoSample sample) {
    // A null sample reaches native code as a zero handle through CVideoSample.getCPtr.
    Result ret = new Result(ModulePINVOKE.CAssetVideoCompressor_WriteSample(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteOneSample(CVideoSample sample) {
    // Uses its own native entry point, separate from WriteSample, with the same handle and null
    // handling.
    Result ret = new Result(ModulePINVOKE.CAssetVideoCompressor_WriteOneSample(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
