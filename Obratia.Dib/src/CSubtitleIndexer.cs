/*
 * Wraps a native subtitle indexer that stores subtitle samples and looks them up by index or by
 * time, on top of CMediaIndexer. The constructor gives the base an upcast pointer and keeps the
 * derived pointer here. Dispose deletes the derived object before letting the base release its own
 * handle. Each lookup passes a small unmanaged slot that native code fills with an object pointer,
 * which is then wrapped as an owned managed sample. Each lookup has two forms: a CMediaSample one
 * that hides the base method, and a CSubtitleSample one.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSubtitleIndexer : CMediaIndexer {
  /// <summary>
  /// Pointer to the derived type. The base class keeps its own pointer to the upcast base part of
  /// the same object.
  /// </summary>
  private HandleRef swigCPtr;

  public CSubtitleIndexer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleIndexer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the inherited swigCMemOwn before the native delete. It then calls base.Dispose inside
  /// the same lock, so the base wrapper also drops its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleIndexer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Does nothing; the reference is left as it was passed.
  /// </summary>
  public static new void AutoUpcast(ref CSubtitleIndexer dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Acquire is called on the source first because the new wrapper
  /// owns the same native object and will delete it on Dispose.
  /// </summary>
  public static CSubtitleIndexer Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSubtitleIndexer ret = new CSubtitleIndexer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Passes the properties object's pointer, or a zero handle if it is null, to the native
  /// constructor, and owns the result.
  /// </summary>
  public CSubtitleIndexer(CSubtitleProperties properties) : this(ModulePINVOKE.new_CSubtitleIndexer(CSubtitleProperties.getCPtr(properties)), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleProperties GetProperties() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleIndexer_GetProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates an 8-byte unmanaged slot and zeroes it, so a slot native code leaves untouched reads
  /// as no sample. Its address is passed for native code to write an object pointer into.
  /// </summary>
  public new Result GetSample(int index, out CMediaSample sample) {
    IntPtr intPtr = Marshal.AllocHGlobal(8);
    HandleRef refToSample = new HandleRef(intPtr, intPtr);
    Marshal.WriteIntPtr(intPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleIndexer_GetSample__SWIG_0_0(swigCPtr, index, refToSample), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // Runs in finally, so the slot is freed and sample is assigned even when the
      // pending-exception check throws. If native code wrote nothing, the zero pointer gives
      // sample = null.
      IntPtr objectPtr = Marshal.ReadIntPtr(intPtr);
      Marshal.FreeHGlobal(intPtr);
      if (objectPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CMediaSample(objectPtr, true);
        CMediaSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Uses the same slot handling as the CMediaSample overload, but wraps the filled pointer as a
  /// CSubtitleSample.
  /// </summary>
  public Result GetSample(int index, out CSubtitleSample sample) {
    IntPtr intPtr = Marshal.AllocHGlobal(8);
    HandleRef refToSample = new HandleRef(intPtr, intPtr);
    Marshal.WriteIntPtr(intPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleIndexer_GetSample__SWIG_1(swigCPtr, index, refToSample), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr objectPtr = Marshal.ReadIntPtr(intPtr);
      Marshal.FreeHGlobal(intPtr);
      if (objectPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CSubtitleSample(objectPtr, true);
        CSubtitleSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Looks up by time. Native code writes index directly, and the sample comes back through the
  /// same zeroed slot as GetSample.
  /// </summary>
  public new Result GetSampleAtTime(long time, out int index, out CMediaSample sample) {
    IntPtr intPtr = Marshal.AllocHGlobal(8);
    HandleRef refToSample = new HandleRef(intPtr, intPtr);
    Marshal.WriteIntPtr(intPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleIndexer_GetSampleAtTime__SWIG_0_0(swigCPtr, time, out index, refToSample), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr objectPtr = Marshal.ReadIntPtr(intPtr);
      Marshal.FreeHGlobal(intPtr);
      if (objectPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CMediaSample(objectPtr, true);
        CMediaSample.AutoUpcast(ref sample);
      }
    }
  }

  public Result GetSampleAtTime(long time, out int index, out CSubtitleSample sample) {
    IntPtr intPtr = Marshal.AllocHGlobal(8);
    HandleRef refToSample = new HandleRef(intPtr, intPtr);
    Marshal.WriteIntPtr(intPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSubtitleIndexer_GetSampleAtTime__SWIG_1(swigCPtr, time, out index, refToSample), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr objectPtr = Marshal.ReadIntPtr(intPtr);
      Marshal.FreeHGlobal(intPtr);
      if (objectPtr == IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CSubtitleSample(objectPtr, true);
        CSubtitleSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Passes the sample's pointer, or a zero handle for null, and returns the native status wrapped
  /// as an owned Result.
  /// </summary>
  public Result AddSample(CSubtitleSample sample) {
    Result ret = new Result(ModulePINVOKE.CSubtitleIndexer_AddSample(swigCPtr, CSubtitleSample.getCPtr(sample)), true);
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
