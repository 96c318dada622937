/*
 * Wraps a native subtitle converter, a subtitle reader built over another CAssetSubtitleReader
 * that adds graphics-context and output-format settings. Each method passes this wrapper's own
 * native pointer to a matching ModulePINVOKE entry point. It wraps any returned native pointer in
 * a new owning managed object, or gives null for a zero pointer, and then rethrows any exception
 * the native call left pending. The base class holds its own pointer to the same object, obtained
 * through CAssetSubtitleConverter_SWIGUpcast, and Dispose releases this level before calling
 * base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetSubtitleConverter : CAssetSubtitleReader {
  /// <summary>
  /// Native pointer at this class's level; base classes hold their own upcast pointer to the same
  /// object, and after Dispose this is a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts an existing native object instead of creating one; with cMemoryOwn true the wrapper
  /// deletes it in Dispose.
  /// </summary>
  public CAssetSubtitleConverter(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetSubtitleConverter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetSubtitleConverter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Clearing swigCMemOwn before the delete means the base Dispose, which checks the same flag,
      // skips deleting the object again, and a second Dispose call finds a zero handle and deletes
      // nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetSubtitleConverter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetSubtitleConverter dibObject) {
  }

  public static CAssetSubtitleConverter Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire runs on the source before the new wrapper takes ownership of its interface pointer;
    // the new wrapper's Dispose will call delete_CAssetSubtitleConverter on it.
    dibObject.Acquire();
    CAssetSubtitleConverter upcast = new CAssetSubtitleConverter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a new native converter reading from reader; a null reader is passed as a zero pointer
  /// through getCPtr.
  /// </summary>
  public CAssetSubtitleConverter(CAssetSubtitleReader reader) : this(ModulePINVOKE.new_CAssetSubtitleConverter(CAssetSubtitleReader.getCPtr(reader)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CGraphicsContext GetGraphicsContext() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleConverter_GetGraphicsContext(swigCPtr);
    // A zero pointer from native gives null; otherwise the returned wrapper owns the native
    // context.
    CGraphicsContext ret = (cPtr == IntPtr.Zero) ? null : new CGraphicsContext(cPtr, true);
    CGraphicsContext.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetGraphicsContext(CGraphicsContext context) {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleConverter_SetGraphicsContext(swigCPtr, CGraphicsContext.getCPtr(context)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// type is passed to native unchanged, with no range check on the managed side.
  /// </summary>
  public Result SetOutputFormat(uint type) {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleConverter_SetOutputFormat(swigCPtr, type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetConverterType() {
    uint ret = ModulePINVOKE.CAssetSubtitleConverter_GetConverterType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CSubtitleProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleConverter_GetProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetSubtitleConverter_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetSubtitleConverter_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetSubtitleConverter_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetSubtitleConverter_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleConverter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleConverter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetSubtitleConverter_SeekTmp(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CSubtitleSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleConverter_ReadSample__SWIG_0(swigCPtr);
    CSubtitleSample ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleSample(cPtr, true);
    CSubtitleSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, and hides CAssetSubtitleReader.ReadSample(out), so which native entry point runs
  /// depends on the static type of the reference it is called through.
  /// </summary>
  public Result ReadSample(out CSubtitleSample sample) {
    // Eight bytes holds a pointer in 32- or 64-bit processes; the slot is zeroed so a native call
    // that writes nothing yields a null sample.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p1 = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAssetSubtitleConverter_ReadSample__SWIG_1_0(swigCPtr, p1), true);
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
  /// Read once from native when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAssetSubtitleConverter_Type_get();
}

}
