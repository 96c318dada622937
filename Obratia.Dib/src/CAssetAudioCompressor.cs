/*
 * Exposes a native audio compressor to C# as an audio writer that encodes written samples into a
 * chosen codec and output format. Construction fixes the output properties, and optionally the
 * codec, in native code. Samples then go through `Begin`, `WriteSample` and `End`. Each call
 * forwards the native pointer and rethrows any exception the native side queued, and returned
 * native pointers become owning proxies or null.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAssetAudioCompressor : CAssetAudioWriter {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and this class keeps the derived one. Disposal deletes the
  /// native object only when `cMemoryOwn` is true.
  /// </summary>
  public CAssetAudioCompressor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetAudioCompressor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetAudioCompressor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetAudioCompressor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CAssetAudioCompressor dibObject) {
  }

  public static new CAssetAudioCompressor Upcast(CObject dibObject) {
    if (dibObject == null)
        return null;
    // `Acquire` runs before the new proxy claims ownership of the same native interface pointer.
    dibObject.Acquire();
    CAssetAudioCompressor derived = new CAssetAudioCompressor(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Passes `codecType` as a raw number to the native constructor.
  /// </summary>
  public CAssetAudioCompressor(CAudioProperties outputProperties, uint codecType) : this(ModulePINVOKE.new_CAssetAudioCompressor__SWIG_0(CAudioProperties.getCPtr(outputProperties), codecType), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Leaves the codec choice to a separate native constructor.
  /// </summary>
  public CAssetAudioCompressor(CAudioProperties outputProperties) : this(ModulePINVOKE.new_CAssetAudioCompressor__SWIG_1(CAudioProperties.getCPtr(outputProperties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CFourList GetFormats() {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioCompressor_GetFormats(swigCPtr);
    CFourList ret = (proxyResult == IntPtr.Zero) ? null : new CFourList(proxyResult, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioCompressor_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CAudioProperties GetOutputProperties() {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioCompressor_GetOutputProperties(swigCPtr);
    CAudioProperties ret = (proxyResult == IntPtr.Zero) ? null : new CAudioProperties(proxyResult, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioCompressor_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioCompressor_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call wraps the returned pointer in a new proxy that owns it; a zero pointer returns
  /// null.
  /// </summary>
  public CAudioCompressor GetCompressor() {
    IntPtr proxyResult = ModulePINVOKE.CAssetAudioCompressor_GetCompressor(swigCPtr);
    CAudioCompressor ret = (proxyResult == IntPtr.Zero) ? null : new CAudioCompressor(proxyResult, true);
    CAudioCompressor.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sample goes in as a native pointer, so a null sample is sent as a zero pointer.
  /// </summary>
  public override Result WriteSample(CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioCompressor_WriteSample(swigCPtr, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
