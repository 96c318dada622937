/*
 * Wraps a native HEVC video parameter set in a managed class that holds one native pointer. Every
 * getter, Read, Write and Acquire/Release call passes that pointer to a matching ModulePINVOKE
 * entry point, then rethrows any exception the native layer left pending. Ownership is fixed at
 * construction, and an owning wrapper deletes the native object at most once, on Dispose or
 * finalization. Upcast turns any CObject into this wrapper through its interface pointer, and Read
 * and Write move the parameter set from or to a CMpegHevcNalUnit.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegHevcVideoParameterSet : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call that received it is still running. It becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so a
  /// repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without any native call; true makes this wrapper delete that
  /// object on disposal, false leaves it to its owner.
  /// </summary>
  public CMpegHevcVideoParameterSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the pointer to pass into ModulePINVOKE calls; a null wrapper maps to a zero pointer
  /// instead of throwing, so native code receives IntPtr.Zero.
  /// </summary>
  public static HandleRef getCPtr(CMpegHevcVideoParameterSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
  /// </summary>
  ~CMpegHevcVideoParameterSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under lock(this), the first call deletes an owned native object and zeroes the handle, and
  /// later calls find the zero handle and do nothing. The disposing flag is not read, so finalizer
  /// and explicit disposal do the same work.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegHevcVideoParameterSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member hidden from editor completion; it sends the raw handle to native code
  /// and wraps the returned interface pointer with this object as the keep-alive reference.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegHevcVideoParameterSet_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Leaves the reference unchanged; Upcast still calls it after wrapping.
  /// </summary>
  public static void AutoUpcast(ref CMpegHevcVideoParameterSet dibObject)
  {
    return;
  }

  /// <summary>
  /// Null gives null. Otherwise Acquire is called on the source first, then a new wrapper owning
  /// the source's interface pointer is built, so disposing the result calls the native delete on
  /// that pointer while the source keeps its own handle.
  /// </summary>
  public static CMpegHevcVideoParameterSet Upcast(CObject dibObject)
  {
    if(dibObject == null)
    {
      return null;
    }
    dibObject.Acquire();
    CMpegHevcVideoParameterSet upcastObj = new CMpegHevcVideoParameterSet(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObj);
    return upcastObj;
  }


    /// <summary>
    /// Calls Module.DebugProperties.Create on every read; nothing is cached.
    /// </summary>
    public object DebugProperties {
        get {
            return Module.DebugProperties.Create(this);
        }
    }

  /// <summary>
  /// Creates a new native parameter set owned by this wrapper; a pending native exception is thrown
  /// only after the pointer is already stored.
  /// </summary>
  public CMpegHevcVideoParameterSet() : this(ModulePINVOKE.new_CMpegHevcVideoParameterSet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each getter below calls native code with the pointer, then throws a pending native exception
  /// instead of returning the value if one was flagged.
  /// </summary>
  public byte GetIdentifier() {
    byte ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProfileSpace() {
    byte ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetProfileSpace(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTier() {
    bool ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetTier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetProfileCompatibility() {
    uint ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetProfileCompatibility(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetProgressive() {
    bool ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetProgressive(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetInterlaced() {
    bool ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetInterlaced(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ulong GetConstraints() {
    ulong ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetConstraints(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The position byte goes to native code unchecked; the static readonly flag fields at the end of
  /// the class share this byte type.
  /// </summary>
  public bool GetConstraintFlag(byte position) {
    bool ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetConstraintFlag(swigCPtr, position);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLevel() {
    byte ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both out values are filled by the native call, and the bool comes back as native code returns
  /// it; the out values are assigned even when a pending exception is then thrown.
  /// </summary>
  public bool GetFrameRate(out long time_scale, out long frame_duration) {
    bool ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetFrameRate(swigCPtr, out time_scale, out frame_duration);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null NAL unit reaches native code as a zero pointer, and the returned status is wrapped in a
  /// Result that owns it; Write follows the same pattern.
  /// </summary>
  public Result Read(CMpegHevcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcVideoParameterSet_Read(swigCPtr, CMpegHevcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpegHevcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcVideoParameterSet_Write(swigCPtr, CMpegHevcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpegHevcVideoParameterSet_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegHevcVideoParameterSet_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null instead of a CString; otherwise the returned wrapper owns
  /// the string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegHevcVideoParameterSet_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object directly and never touch
  /// swigCMemOwn or the handle.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegHevcVideoParameterSet_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegHevcVideoParameterSet_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegHevcVideoParameterSet_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each flag value is read from native code once, when the class is first initialized, and never
  /// changes afterwards.
  /// </summary>
  public static readonly byte ProgressiveSourceFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_ProgressiveSourceFlag_get();
  public static readonly byte InterlacedSourceFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_InterlacedSourceFlag_get();
  public static readonly byte NonPackedConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_NonPackedConstraintFlag_get();
  public static readonly byte FrameOnlyConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_FrameOnlyConstraintFlag_get();
  public static readonly byte Max12bitConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_Max12bitConstraintFlag_get();
  public static readonly byte Max10bitConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_Max10bitConstraintFlag_get();
  public static readonly byte Max8bitConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_Max8bitConstraintFlag_get();
  public static readonly byte Max422ChromaConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_Max422ChromaConstraintFlag_get();
  public static readonly byte Max420ChromaConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_Max420ChromaConstraintFlag_get();
  public static readonly byte MaxMonochromeConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_MaxMonochromeConstraintFlag_get();
  public static readonly byte IntraConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_IntraConstraintFlag_get();
  public static readonly byte OnePictureOnlyConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_OnePictureOnlyConstraintFlag_get();
  public static readonly byte LowerBitRateConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_LowerBitRateConstraintFlag_get();
  public static readonly byte Max14bitConstraintFlag = ModulePINVOKE.CMpegHevcVideoParameterSet_Max14bitConstraintFlag_get();
}

}
