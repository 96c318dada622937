/*
 * Exposes a native video reader to managed code. A caller may pick a format from GetFormats with
 * SetFormat, set a graphics context and metadata option, then bracket reading between Begin and
 * End. Between those calls it seeks with Seek or SeekTmp and pulls frames through one of the two
 * ReadSample overloads. The reader keeps one native pointer, shared with the CProperties base
 * through a converted pointer. Each call forwards that pointer to a ModulePINVOKE function.
 * Afterwards it rethrows any exception the native side left pending, so native failures surface as
 * managed exceptions rather than only as Result values.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAssetVideoReader : CProperties {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two pointers to one native object exist after construction: the base receives the one
  /// converted by CAssetVideoReader_SWIGUpcast, and swigCPtr keeps the original for reader-specific
  /// calls.
  /// </summary>
  public CAssetVideoReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetVideoReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null reader, so a null argument reaches native code as a null
  /// pointer instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CAssetVideoReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises disposal with itself. Ownership is cleared before delete_CAssetVideoReader
  /// runs, so repeated calls delete at most once. base.Dispose runs on every call, including when
  /// the handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetVideoReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetVideoReader dibObject) {
  }
/// <summary>
/// Calls Acquire on the source object, then builds a new owning reader from the source's CObject
/// interface pointer. The returned wrapper's Dispose therefore deletes through its own handle,
/// separately from the source wrapper.
/// </summary>
public static new CAssetVideoReader Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAssetVideoReader downcastObject = new CAssetVideoReader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref downcastObject);
    return downcastObject;
  }
  public new object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// A zero native pointer yields null. Callers must handle a null list as well as an empty one.
  /// </summary>
  public virtual CFourList GetFormats() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoReader_GetFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetGraphicsContext(CGraphicsContext ctx) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_SetGraphicsContext(swigCPtr, CGraphicsContext.getCPtr(ctx)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other Result-returning calls, a failure may arrive in two ways: as the returned
  /// Result, or as a thrown exception if the native side set one pending.
  /// </summary>
  public virtual Result SetMetadataEnabled(bool enabled) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_SetMetadataEnabled(swigCPtr, enabled), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The format is a uint; GetFormats supplies the list it is presumably chosen from.
  /// </summary>
  public virtual Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFormatConverterType() {
    uint ret = ModulePINVOKE.CAssetVideoReader_GetFormatConverterType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFormatConverterType(uint type) {
    ModulePINVOKE.CAssetVideoReader_SetFormatConverterType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CVideoProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoReader_GetProperties(swigCPtr);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
// Runs on the null result too, since ret is passed by reference whether or not a wrapper was
// created.
CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetVideoReader_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetDuration() {
    long ret = ModulePINVOKE.CAssetVideoReader_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Direction is a plain int passed through unchecked; its meaning is defined natively and read
  /// back by GetPlayHeadDirection.
  /// </summary>
  public virtual Result SetPlayHeadDirection(int direction) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_SetPlayHeadDirection(swigCPtr, direction), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetPlayHeadDirection() {
    int ret = ModulePINVOKE.CAssetVideoReader_GetPlayHeadDirection(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetVideoReader_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTime() {
    long ret = ModulePINVOKE.CAssetVideoReader_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The options argument takes the kNoOptions, kOnlySeekToIFrames or related constants declared
  /// below. The one-argument overload calls a separate native entry point and passes no options
  /// value.
  /// </summary>
  public Result Seek(long time, int options) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_Seek__SWIG_0(swigCPtr, time, options), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Seek(long time) {
    Result ret = new Result(ModulePINVOKE.CAssetVideoReader_Seek__SWIG_1(swigCPtr, time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reserves an unmanaged slot the size of one pointer. Eight bytes covers both 32- and 64-bit
  /// processes. The slot is set to zero first, so an untouched slot reads back as no sample.
  /// </summary>
  public Result ReadSample(out CVideoSample sample) {
IntPtr cPtr = Marshal.AllocHGlobal(8);
HandleRef cMem__sample = new HandleRef(cPtr, cPtr);
Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
try { Result ret = new Result(ModulePINVOKE.CAssetVideoReader_ReadSample__SWIG_0(swigCPtr, cMem__sample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
} finally {
IntPtr cPtr__sample = Marshal.ReadIntPtr(cPtr);
Marshal.FreeHGlobal(cPtr);
if(cPtr__sample == IntPtr.Zero) {
sample = null;
} else {
sample = new CVideoSample(cPtr__sample, true);
CVideoSample.AutoUpcast(ref sample);
}
}
  }

  /// <summary>
  /// Returns a bool instead of a Result. The options argument mirrors the one taken by Seek.
  /// </summary>
  public virtual bool SeekTmp(long time, int options) {
    bool ret = ModulePINVOKE.CAssetVideoReader_SeekTmp__SWIG_0(swigCPtr, time, options);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetVideoReader_SeekTmp__SWIG_1(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the sample directly, with null when the native call yields a zero pointer.
  /// </summary>
  public virtual CVideoSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetVideoReader_ReadSample__SWIG_1(swigCPtr);
    CVideoSample ret = (cPtr == IntPtr.Zero) ? null : new CVideoSample(cPtr, true);
CVideoSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native library when the type is initialised. They are the option values for
  /// Seek and SeekTmp.
  /// </summary>
  public readonly static int kNoOptions = ModulePINVOKE.CAssetVideoReader_kNoOptions_get();
  public readonly static int kOnlySeekToIFrames = ModulePINVOKE.CAssetVideoReader_kOnlySeekToIFrames_get();
  public readonly static int kSeekToPreviousIFrame = ModulePINVOKE.CAssetVideoReader_kSeekToPreviousIFrame_get();
  public readonly static int kSeekToSecondPreviousIFrame = ModulePINVOKE.CAssetVideoReader_kSeekToSecondPreviousIFrame_get();
}

}
