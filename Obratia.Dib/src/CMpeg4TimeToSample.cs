/*
 * Wraps a native time-to-sample box for managed callers. It forwards sample counts, durations,
 * time-to-sample and sample-to-time lookups, sample addition and removal, entry access, sizing,
 * reading and writing to ModulePINVOKE. The outer class shares its ownership flag with
 * CMpeg4FullBox, while the nested Entry class manages its own flag and finalizer. Every forwarded
 * call rethrows any exception the native side left pending. Entries returned by GetEntry are
 * separate owning wrappers, so callers should dispose them once they are done.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4TimeToSample : CMpeg4FullBox {
  /// <summary>
  /// Pointer to the native object as this class; the base class holds the upcast pointer from the
  /// constructor below.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg4TimeToSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4TimeToSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4TimeToSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete so neither a repeated Dispose nor the base Dispose
        // that follows deletes the object again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4TimeToSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// An empty hook that Upcast always calls on the new wrapper.
  /// </summary>
  public static void AutoUpcast(ref CMpeg4TimeToSample dibObject) { }

  public static CMpeg4TimeToSample Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // Acquire runs before wrapping so that the owning wrapper has its own claim; the pointer is
    // not checked against this type.
    dibObject.Acquire();
    CMpeg4TimeToSample rslt = new CMpeg4TimeToSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rslt);
    return rslt;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CMpeg4TimeToSample() : this(ModulePINVOKE.new_CMpeg4TimeToSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// position and size go unchanged to the native constructor.
  /// </summary>
  public CMpeg4TimeToSample(long position, uint size) : this(ModulePINVOKE.new_CMpeg4TimeToSample__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetSampleCount() {
    long ret = ModulePINVOKE.CMpeg4TimeToSample_GetSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMpeg4TimeToSample_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes no sample argument and returns whatever the native side reports for the
  /// box as a whole.
  /// </summary>
  public uint GetSampleDuration() {
    uint ret = ModulePINVOKE.CMpeg4TimeToSample_GetSampleDuration__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The per-sample overload forwards the 64-bit sample value; no range check is made in managed
  /// code.
  /// </summary>
  public uint GetSampleDuration(long sample) {
    uint ret = ModulePINVOKE.CMpeg4TimeToSample_GetSampleDuration__SWIG_1(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both lookups are computed natively on each call, and nothing is cached in the wrapper.
  /// </summary>
  public long GetSampleTime(long sample) {
    long ret = ModulePINVOKE.CMpeg4TimeToSample_GetSampleTime(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSampleForTime(long time) {
    long ret = ModulePINVOKE.CMpeg4TimeToSample_GetSampleForTime(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// count and duration are forwarded as given; the returned Result is a new owning wrapper.
  /// </summary>
  public Result AddSamples(uint count, uint duration) {
    Result ret = new Result(ModulePINVOKE.CMpeg4TimeToSample_AddSamples(swigCPtr, count, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveSamples(long sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg4TimeToSample_RemoveSamples(swigCPtr, sample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEntryCount() {
    uint ret = ModulePINVOKE.CMpeg4TimeToSample_GetEntryCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4TimeToSample.Entry GetEntry(uint index) {
    // The Entry is wrapped with ownership true, so disposing it frees that native entry and leaves
    // this box untouched.
    CMpeg4TimeToSample.Entry ret = new CMpeg4TimeToSample.Entry(ModulePINVOKE.CMpeg4TimeToSample_GetEntry(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4TimeToSample_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4TimeToSample_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4TimeToSample_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4TimeToSample_Type_get();

  /// <summary>
  /// A disposable wrapper for one native count-and-duration pair, with its own ownership flag
  /// because it does not derive from the box hierarchy.
  /// </summary>
  public class Entry : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public Entry(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CMpeg4TimeToSample.Entry obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer passes false; it frees the native entry only if Dispose was not called first.
    /// </summary>
    ~Entry() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      // Suppressing finalization after an explicit Dispose keeps the finalizer from running a
      // second time.
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the entry was already released, so repeated calls do nothing.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CMpeg4TimeToSample_Entry(swigCPtr);
          }
          swigCPtr = new HandleRef(null, System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Both accessors reach into the native entry on every use, so a value set here is seen at once
    /// by any other wrapper of the same entry.
    /// </summary>
    public uint count {
      set {
        ModulePINVOKE.CMpeg4TimeToSample_Entry_count_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CMpeg4TimeToSample_Entry_count_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public uint duration {
      set {
        ModulePINVOKE.CMpeg4TimeToSample_Entry_duration_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CMpeg4TimeToSample_Entry_duration_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native entry that this wrapper owns and frees on Dispose.
    /// </summary>
    public Entry() : this(ModulePINVOKE.new_CMpeg4TimeToSample_Entry(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }
}

}
