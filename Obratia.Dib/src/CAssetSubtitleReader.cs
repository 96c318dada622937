/*
 * Wraps a native subtitle reader and is the base for the converter and indexer wrappers, which
 * override its virtual methods to call their own native entry points. Calls follow one pattern:
 * pass this level's native pointer, wrap any returned native pointer in an owning managed object
 * or null, then rethrow a pending native exception. Out-parameter methods pass native a zeroed
 * unmanaged pointer slot, read back what native wrote into it, and free the slot in a finally
 * block. GetText and HasImage are static and work on a sample alone.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CAssetSubtitleReader : CAssetMediaReader {
  /// <summary>
  /// Native pointer for this level; CAssetMediaReader holds the upcast pointer to the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts cPtr; with cMemoryOwn true the wrapper deletes it on Dispose.
  /// </summary>
  public CAssetSubtitleReader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetSubtitleReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAssetSubtitleReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Derived wrappers clear swigCMemOwn before calling this, so for them this branch only
      // resets the handle; a repeat call finds zero and just chains to the base.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetSubtitleReader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetSubtitleReader dibObject) {
  }

  public static CAssetSubtitleReader Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquire precedes adopting the interface pointer with ownership.
    dibObject.Acquire();
    CAssetSubtitleReader upcast = new CAssetSubtitleReader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public virtual CSubtitleProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleReader_GetProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetSubtitleReader_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetSubtitleReader_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetDuration() {
    long ret = ModulePINVOKE.CAssetSubtitleReader_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetTime() {
    long ret = ModulePINVOKE.CAssetSubtitleReader_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual; the converter and indexer wrappers route it to their own native entry points.
  /// </summary>
  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleReader_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleReader_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual, and returns a Result where SeekTmp returns a bool.
  /// </summary>
  public Result Seek(long time) {
    Result ret = new Result(ModulePINVOKE.CAssetSubtitleReader_Seek(swigCPtr, time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual; the converter and indexer declare their own ReadSample(out) that hides this one,
  /// so the entry point used depends on the static type.
  /// </summary>
  public Result ReadSample(out CSubtitleSample sample) {
    // Eight bytes holds a pointer in 32- or 64-bit processes; zeroing it makes an unwritten slot
    // read back as null.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p1 = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAssetSubtitleReader_ReadSample__SWIG_0(swigCPtr, p1), true);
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

  public virtual bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetSubtitleReader_SeekTmp(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleSample ReadSample() {
    IntPtr cPtr = ModulePINVOKE.CAssetSubtitleReader_ReadSample__SWIG_1(swigCPtr);
    CSubtitleSample ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleSample(cPtr, true);
    CSubtitleSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same slot handling as ReadSample(out), with time passed to native alongside the slot; time is
  /// not validated on the managed side.
  /// </summary>
  public Result ReadSampleAtTime(long time, out CSubtitleSample sample) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p2 = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAssetSubtitleReader_ReadSampleAtTime(swigCPtr, time, p2), true);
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
  /// Static, so it needs no reader, only the sample, which becomes a zero pointer if null. Any
  /// string native writes into the slot becomes an owning CString.
  /// </summary>
  public static Result GetText(CSubtitleSample sample, out CString text) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p2 = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CAssetSubtitleReader_GetText(CSubtitleSample.getCPtr(sample), p2), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr cPtr2 = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (cPtr2 == IntPtr.Zero) {
        text = null;
      } else {
        text = new CString(cPtr2, true);
        CString.AutoUpcast(ref text);
      }
    }
    return ret;
  }

  /// <summary>
  /// Static query on a sample; the answer comes straight from native with no managed logic.
  /// </summary>
  public static bool HasImage(CSubtitleSample sample) {
    bool ret = ModulePINVOKE.CAssetSubtitleReader_HasImage(CSubtitleSample.getCPtr(sample));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
