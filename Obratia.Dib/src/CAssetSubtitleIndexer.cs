/*
 * Wraps a native subtitle indexer, a subtitle reader created from a CAssetReader2 and an integer
 * index. Every method hands this wrapper's own native pointer to a CAssetSubtitleIndexer
 * ModulePINVOKE entry point. It wraps a returned native pointer in an owning object, or gives null
 * for zero, and rethrows any native exception left pending. Dispose deletes the owned native
 * object at this level and resets the handle before chaining to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetSubtitleIndexer : CAssetSubtitleReader {
  /// <summary>
  /// Pointer at this class's level, distinct from the upcast pointer the base holds; zero after
  /// Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts cPtr rather than creating a native object; ownership follows cMemoryOwn.
  /// </summary>
  public CAssetSubtitleIndexer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetSubtitleIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetSubtitleIndexer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // swigCMemOwn is cleared first so the base Dispose skips a second delete of the same
          // object.
          ModulePINVOKE.delete_CAssetSubtitleIndexer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetSubtitleIndexer dibObject) {
  }

  public static CAssetSubtitleIndexer Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The source is acquired before its interface pointer is adopted with ownership by the new
    // wrapper.
    dibObject.Acquire();
    CAssetSubtitleIndexer upcast = new CAssetSubtitleIndexer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// reader and index go to the native constructor as they are; a null reader becomes a zero
  /// pointer, and index is not range-checked here.
  /// </summary>
  public CAssetSubtitleIndexer(CAssetReader2 reader, int index) : this(ModulePINVOKE.new_CAssetSubtitleIndexer(CAssetReader2.getCPtr(reader), index), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CSubtitleProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleIndexer_GetProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetSubtitleIndexer_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native on each call; nothing is cached in the wrapper.
  /// </summary>
  public override bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetSubtitleIndexer_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetSubtitleIndexer_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetSubtitleIndexer_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleIndexer_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleIndexer_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    // Unlike Seek on the base, this returns a bool rather than a Result.
    bool ret = ModulePINVOKE.CAssetSubtitleIndexer_SeekTmp(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CSubtitleSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleIndexer_ReadSample__SWIG_0(swigCPtr);
    CSubtitleSample ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleSample(cPtr, true);
    CSubtitleSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base ReadSample(out) without being virtual, so a call through a CAssetSubtitleReader
  /// reference uses the reader entry point instead of this one.
  /// </summary>
  public Result ReadSample(out CSubtitleSample sample) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p1 = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAssetSubtitleIndexer_ReadSample__SWIG_1_0(swigCPtr, p1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr cPtr2 = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (cPtr2 == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CSubtitleSample(cPtr2, true);
        CSubtitleSample.AutoUpcast(ref sample);
      }
    }
    return ret;
  }

  /// <summary>
  /// Fetched once from native at class initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAssetSubtitleIndexer_Type_get();
}

}
