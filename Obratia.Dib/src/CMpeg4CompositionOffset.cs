/*
 * Wraps a native composition-offset full box, which maps samples to signed display offsets stored
 * as a table of Entry records. Each Entry pairs an unsigned count with a signed offset.
 * Sample-level calls (GetSampleCount, GetDisplayOffset, AddSamples, RemoveSamples) and table-level
 * calls (GetEntryCount, GetEntry) work on the same native object through the stored pointer.
 * Adjust and AdjustToUnsigned pass through to native code and return its int result. After each
 * call the code checks SWIGPendingException, so a native error becomes a managed exception. The
 * nested Entry wrapper manages its own native lifetime, with both a finalizer and Dispose.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg4CompositionOffset : CMpeg4FullBox {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted to the CMpeg4FullBox type, and this class keeps the
  /// unconverted one. cMemoryOwn controls deletion on Dispose.
  /// </summary>
  public CMpeg4CompositionOffset(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4CompositionOffset_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4CompositionOffset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Deletes the native box at most once, and only when this wrapper owns it, then chains to
    // base.Dispose on every call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4CompositionOffset(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4CompositionOffset dibObject) {
  }

  /// <summary>
  /// Null in gives null out. Acquire precedes the owning wrapper so that this wrapper's own
  /// deletion on Dispose stays apart from the source wrapper.
  /// </summary>
  public static CMpeg4CompositionOffset Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4CompositionOffset ret = new CMpeg4CompositionOffset(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

	public object DebugProperties
	{
	  get
	  {
		return Module.DebugProperties.Create(this);
	  }
	}
  public CMpeg4CompositionOffset() : this(ModulePINVOKE.new_CMpeg4CompositionOffset__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4CompositionOffset(long position, uint size) : this(ModulePINVOKE.new_CMpeg4CompositionOffset__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sample positions are long while entry indexes are uint, so the sample view and the table view
  /// use separate index spaces.
  /// </summary>
  public long GetSampleCount() {
    long ret = ModulePINVOKE.CMpeg4CompositionOffset_GetSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDisplayOffset(long sample) {
    int ret = ModulePINVOKE.CMpeg4CompositionOffset_GetDisplayOffset(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter types match the Entry fields: count is unsigned and offset is signed.
  /// </summary>
  public Result AddSamples(uint count, int offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CompositionOffset_AddSamples(swigCPtr, count, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a sample position in the same long index space as GetDisplayOffset.
  /// </summary>
  public Result RemoveSamples(long sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CompositionOffset_RemoveSamples(swigCPtr, sample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int comes straight from native code and is returned as is, with no check on this side.
  /// </summary>
  public int AdjustToUnsigned() {
    int ret = ModulePINVOKE.CMpeg4CompositionOffset_AdjustToUnsigned(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's offset is passed through unchanged, and native code determines the return value.
  /// </summary>
  public int Adjust(int offset) {
    int ret = ModulePINVOKE.CMpeg4CompositionOffset_Adjust(swigCPtr, offset);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEntryCount() {
    uint ret = ModulePINVOKE.CMpeg4CompositionOffset_GetEntryCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4CompositionOffset.Entry GetEntry(uint index) {
    // Returns an Entry wrapper that owns its native value, so the caller should dispose it.
    CMpeg4CompositionOffset.Entry ret = new CMpeg4CompositionOffset.Entry(ModulePINVOKE.CMpeg4CompositionOffset_GetEntry(swigCPtr, index), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4CompositionOffset_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CompositionOffset_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4CompositionOffset_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4CompositionOffset_Type_get();
  /// <summary>
  /// Derives from no wrapper base, so it keeps its own ownership flag and implements IDisposable
  /// directly.
  /// </summary>
  public class Entry : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public Entry(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CMpeg4CompositionOffset.Entry obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

  ~Entry() {
    // Finalizer path: Dispose(false) still deletes an owned native entry when a wrapper is
    // collected without an explicit Dispose.
    Dispose(false);
  }

  public void Dispose() {
    // Suppresses finalization after an explicit Dispose, so the release logic does not run again
    // from the finalizer.
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // There is no base.Dispose to chain to here. The lock, the handle check and the cleared flag
    // keep a repeated or concurrent call from deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4CompositionOffset_Entry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Both accessors go straight to the native field, so nothing is cached on the managed side.
    /// </summary>
    public uint count {
      set {
        ModulePINVOKE.CMpeg4CompositionOffset_Entry_count_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = ModulePINVOKE.CMpeg4CompositionOffset_Entry_count_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int offset {
      set {
        ModulePINVOKE.CMpeg4CompositionOffset_Entry_offset_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CMpeg4CompositionOffset_Entry_offset_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a fresh native entry owned by this wrapper, separate from any box's table.
    /// </summary>
    public Entry() : this(ModulePINVOKE.new_CMpeg4CompositionOffset_Entry(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
