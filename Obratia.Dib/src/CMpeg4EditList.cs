/*
 * Wraps a native edit list box that can be created for a CMpeg4Edits parent, either alone or at a
 * stored position and size. It reports its edit count, individual edits and total duration, adds
 * media segments or runs of samples, shifts media time, and reads or writes itself through binary
 * reader and writer handles. Every member forwards swigCPtr to a ModulePINVOKE entry point and
 * then rethrows any pending native exception, so a failure arrives either in the returned Result
 * or as a thrown exception. The nested Entry type is a separate disposable handle to one native
 * entry, and its fields are read and written directly in native memory.
 */
using System;using System.Collections;using System.ComponentModel;using System.Runtime.InteropServices;
namespace Obratia.Dib {
public class CMpeg4EditList : CMpeg4FullBox {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base gets the pointer converted by CMpeg4EditList_SWIGUpcast; swigCPtr keeps the raw cPtr
  /// for this level's own calls.
  /// </summary>
  public CMpeg4EditList(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4EditList_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef( this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4EditList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Calling Dispose twice is harmless. The first call, when the wrapper owns the object, deletes
    // the native edit list, clears the flag and zeroes swigCPtr; the second call sees Handle zero
    // and only passes on to base.Dispose.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4EditList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static void AutoUpcast( ref CMpeg4EditList dibObject ) {
      }



  public static CMpeg4EditList Upcast(  CObject dibObject  )
  {
    if( dibObject == null )
      return null;
    // The Acquire call pairs with the ownership flag true given to the new wrapper, whose Dispose
    // will call the native delete on the same interface pointer.
    dibObject.Acquire();
    CMpeg4EditList ret = new CMpeg4EditList( dibObject.GetInterfaceCPtr().Handle, true  );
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
  /// A null edits argument reaches the native constructor as a zero handle, because getCPtr maps
  /// null to IntPtr.Zero.
  /// </summary>
  public CMpeg4EditList(CMpeg4Edits edits) : this(ModulePINVOKE.new_CMpeg4EditList__SWIG_0(CMpeg4Edits.getCPtr(edits)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4EditList(CMpeg4Edits edits, long position, uint size) : this(ModulePINVOKE.new_CMpeg4EditList__SWIG_1(CMpeg4Edits.getCPtr(edits), position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }


  public uint GetEditCount() {
    uint ret = ModulePINVOKE.CMpeg4EditList_GetEditCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is not checked against GetEditCount here. The native call fills duration and time
  /// directly through the out parameters.
  /// </summary>
  public Result GetEdit(uint index, out long duration, out long time) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_GetEdit(swigCPtr, index, out duration, out time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMpeg4EditList_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDuration(long duration) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_SetDuration(swigCPtr, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMediaSegment(long time, long duration) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_AddMediaSegment(swigCPtr, time, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMediaSamples(long time, uint count, uint duration, bool flush) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_AddMediaSamples__SWIG_0(swigCPtr, time, count, duration, flush), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls a distinct native entry point rather than calling the four-argument
  /// overload with a fixed flush value.
  /// </summary>
  public Result AddMediaSamples(long time, uint count, uint duration) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_AddMediaSamples__SWIG_1(swigCPtr, time, count, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// offset is a 32-bit int, while the times elsewhere in this class are 64-bit longs.
  /// </summary>
  public Result AdjustMediaTime(int offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_AdjustMediaTime(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4EditList_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4EditList_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized, then shared by every instance.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4EditList_Type_get();
public class Entry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Unlike the box wrappers, Entry has no base class, so it keeps its own swigCMemOwn flag and
  /// does its own finalizer-driven cleanup.
  /// </summary>
  public Entry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4EditList.Entry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Dispose(false) from the finalizer still deletes an owned native entry, because Dispose(bool)
  /// ignores the disposing argument.
  /// </summary>
  ~Entry() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4EditList_Entry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get and set goes straight to the native entry and nothing is cached in managed memory, so
  /// a get sees any change made on the native side.
  /// </summary>
  public long duration {
    set {
      ModulePINVOKE.CMpeg4EditList_Entry_duration_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.CMpeg4EditList_Entry_duration_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long time {
    set {
      ModulePINVOKE.CMpeg4EditList_Entry_time_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.CMpeg4EditList_Entry_time_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int rate {
    set {
      ModulePINVOKE.CMpeg4EditList_Entry_rate_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CMpeg4EditList_Entry_rate_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native entry that this wrapper owns and will delete on Dispose or finalization.
  /// </summary>
  public Entry() : this(ModulePINVOKE.new_CMpeg4EditList_Entry(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
}
