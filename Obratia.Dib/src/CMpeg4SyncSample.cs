/*
 * Wraps a native sync-sample box, forwarding per-sample queries, sample addition and removal,
 * entry counting, sizing, reading and writing to ModulePINVOKE. The wrapper stores its own
 * pointer, while CMpeg4FullBox gets the upcast one. Ownership, set at construction, decides
 * whether Dispose deletes the native object. Every forwarded call checks for a pending native
 * exception and throws it, so native failures surface as managed exceptions rather than as return
 * values. Methods that return Result wrap a fresh native result that the caller then owns.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4SyncSample : CMpeg4FullBox {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn controls whether Dispose frees the native object; the parameterless constructors
  /// and Upcast pass true.
  /// </summary>
  public CMpeg4SyncSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SyncSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4SyncSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete keeps a second Dispose, or the base Dispose that
        // follows, from deleting again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4SyncSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Deliberately empty; Upcast calls it on every wrapper it creates.
  /// </summary>
  public static void AutoUpcast(ref CMpeg4SyncSample dibObject) { }

  public static CMpeg4SyncSample Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // The extra Acquire gives the owning wrapper built on the next line its own claim on the
    // shared native object.
    dibObject.Acquire();
    CMpeg4SyncSample rslt = new CMpeg4SyncSample(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rslt);
    return rslt;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CMpeg4SyncSample() : this(ModulePINVOKE.new_CMpeg4SyncSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// position and size are handed unchanged to the native constructor; a native failure is thrown
  /// just below, after the object is already wrapped.
  /// </summary>
  public CMpeg4SyncSample(long position, uint size) : this(ModulePINVOKE.new_CMpeg4SyncSample__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result comes straight from native code for the given index; the wrapper does no range
  /// check of its own.
  /// </summary>
  public bool GetSyncSample(long index) {
    bool ret = ModulePINVOKE.CMpeg4SyncSample_GetSyncSample(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSamples(uint count, bool sync) {
    // The returned Result is wrapped with ownership true, so each call hands the caller a separate
    // native result object.
    Result ret = new Result(ModulePINVOKE.CMpeg4SyncSample_AddSamples(swigCPtr, count, sync), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveSamples(long sample) {
    // sample is passed through as a 64-bit value; any validation happens on the native side.
    Result ret = new Result(ModulePINVOKE.CMpeg4SyncSample_RemoveSamples(swigCPtr, sample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEntryCount() {
    uint ret = ModulePINVOKE.CMpeg4SyncSample_GetEntryCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4SyncSample_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4SyncSample_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4SyncSample_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, at class initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4SyncSample_Type_get();
}

}
