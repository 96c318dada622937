/*
 * Wraps a native edits box tied to a CMpeg4Track, created either new or with a stored position and
 * size. It holds an optional CMpeg4EditList, reached through GetEditList and SetEditList. It
 * offers the same duration, segment, sample and media-time operations as the edit list, and each
 * one is forwarded through ModulePINVOKE with swigCPtr and followed by a pending-exception check.
 * It also reads, writes and sizes itself through binary reader and writer handles.
 */
using System;using System.Collections;using System.ComponentModel;using System.Runtime.InteropServices;
namespace Obratia.Dib {
public class CMpeg4Edits : CMpeg4Box {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base level receives the pointer after CMpeg4Edits_SWIGUpcast; this level keeps the raw
  /// cPtr in swigCPtr.
  /// </summary>
  public CMpeg4Edits(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4Edits_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef( this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4Edits obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The flag is set false before the native delete. Repeated Dispose calls are serialized by the
    // lock, so they never delete the same object twice at this level.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4Edits(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


  public static void AutoUpcast( ref CMpeg4Edits dibObject ) {
      }



  public static CMpeg4Edits Upcast(  CObject dibObject  )
  {
    if( dibObject == null )
      return null;
    // Acquire is called before the new wrapper takes cMemoryOwn true over the same interface
    // pointer, which matches the native delete that its Dispose will make later.
    dibObject.Acquire();
    CMpeg4Edits ret = new CMpeg4Edits( dibObject.GetInterfaceCPtr().Handle, true  );
    AutoUpcast( ref ret );
    return ret;
  }


  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create( this );
    }
  }

  /// <summary>
  /// A null track is sent to native code as IntPtr.Zero through getCPtr.
  /// </summary>
  public CMpeg4Edits(CMpeg4Track track) : this(ModulePINVOKE.new_CMpeg4Edits__SWIG_0(CMpeg4Track.getCPtr(track)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4Edits(CMpeg4Track track, long position, uint size) : this(ModulePINVOKE.new_CMpeg4Edits__SWIG_1(CMpeg4Track.getCPtr(track), position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4EditList GetEditList() {
    // Each call builds a new managed wrapper with ownership true around the returned pointer, so
    // two calls give two wrappers. A zero pointer gives null.
    IntPtr cPtr = ModulePINVOKE.CMpeg4Edits_GetEditList(swigCPtr);
    CMpeg4EditList ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4EditList(cPtr, true);
    CMpeg4EditList.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEditList(CMpeg4EditList editList) {
    // Passing null sends a zero handle, because getCPtr maps null to IntPtr.Zero. The outcome is
    // reported in the returned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_SetEditList(swigCPtr, CMpeg4EditList.getCPtr(editList)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMpeg4Edits_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDuration(long duration) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_SetDuration(swigCPtr, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMediaSegment(long time, long duration) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_AddMediaSegment(swigCPtr, time, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMediaSamples(long time, uint count, uint duration, bool flush) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_AddMediaSamples__SWIG_0(swigCPtr, time, count, duration, flush), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses its own native entry point instead of forwarding to the four-argument overload with a
  /// chosen flush value.
  /// </summary>
  public Result AddMediaSamples(long time, uint count, uint duration) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_AddMediaSamples__SWIG_1(swigCPtr, time, count, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustMediaTime(int offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_AdjustMediaTime(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4Edits_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Edits_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4Edits_Type_get();
}
}
