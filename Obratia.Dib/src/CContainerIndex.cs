/*
 * Wraps a native container index, holding a handle to its pointer and a flag that says whether
 * this wrapper must delete it. Callers create or load an index, read or write video, audio and
 * subtitle samples by stream index, and query durations. Flush, End, Save and Join are plain
 * pass-throughs to the native side. After every native call, the wrapper checks the
 * pending-exception slot and rethrows anything the native side recorded. Sample reads return the
 * sample through an out parameter backed by a native pointer-sized buffer. Reference counting goes
 * through Acquire, Release and GetReferences, and Upcast uses Acquire when it builds a new owning
 * wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CContainerIndex : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  public CContainerIndex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerIndex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same path as an explicit Dispose, so an owned native object is still
  /// deleted if callers never dispose the wrapper.
  /// </summary>
  ~CContainerIndex() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The handle is zeroed after the first pass, so calling Dispose again skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete so that no later call can delete the
          // same pointer a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerIndex(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CContainerIndex_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty for this type, so Upcast and the sample readers' AutoUpcast calls leave a
  /// CContainerIndex reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CContainerIndex dibObject) {
  }

  public static CContainerIndex Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source's reference count is raised before the new wrapper is created with ownership set,
    // so the new wrapper holds its own reference to the shared native object. A null source
    // returns null without any native call.
    dibObject.Acquire();
    CContainerIndex ret = new CContainerIndex(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Builds a new debugging view on every read; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a fresh native index that this wrapper owns and deletes on Dispose.
  /// </summary>
  public CContainerIndex() : this(ModulePINVOKE.new_CContainerIndex(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Load(CString path) {
    Result ret = new Result(ModulePINVOKE.CContainerIndex_Load(swigCPtr, CString.getCPtr(path)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Save(CString path) {
    Result ret = new Result(ModulePINVOKE.CContainerIndex_Save(swigCPtr, CString.getCPtr(path)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Flush() {
    Result ret = new Result(ModulePINVOKE.CContainerIndex_Flush(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result End() {
    Result ret = new Result(ModulePINVOKE.CContainerIndex_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetVideoSample(int index, out CVideoSample sample) {
    // Eight bytes hold a native pointer on both 32-bit and 64-bit processes. The slot is zeroed
    // first, so if the native call never writes it, the out sample ends up null.
    IntPtr _out_sample = Marshal.AllocHGlobal(8);
    HandleRef out_sample = new HandleRef(_out_sample, _out_sample);
    Marshal.WriteIntPtr(_out_sample, IntPtr.Zero);
    // The out parameter is filled in the finally block. The buffer is therefore read and freed
    // even when a pending native exception is rethrown, and any sample the native side produced is
    // still wrapped.
    try {
      Result ret = new Result(ModulePINVOKE.CContainerIndex_GetVideoSample(swigCPtr, index, out_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(_out_sample);
      Marshal.FreeHGlobal(_out_sample);
      if (cPtr == IntPtr.Zero)
        sample = null;
      else {
        // The returned sample is owned by the new wrapper, so the caller's disposal of it deletes
        // the native sample.
        sample = new CVideoSample(cPtr, true);
        CVideoSample.AutoUpcast(ref sample);
      }
    }
  }

  public Result GetAudioSample(int index, out CAudioSample sample) {
    // Same out-pointer pattern as GetVideoSample, producing a CAudioSample or null.
    IntPtr _out_sample = Marshal.AllocHGlobal(8);
    HandleRef out_sample = new HandleRef(_out_sample, _out_sample);
    Marshal.WriteIntPtr(_out_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerIndex_GetAudioSample(swigCPtr, index, out_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(_out_sample);
      Marshal.FreeHGlobal(_out_sample);
      if (cPtr == IntPtr.Zero)
        sample = null;
      else {
        sample = new CAudioSample(cPtr, true);
        CAudioSample.AutoUpcast(ref sample);
      }
    }
  }

  public Result GetSubtitleSample(int index, out CSubtitleSample sample) {
    // Same out-pointer pattern as GetVideoSample, producing a CSubtitleSample or null.
    IntPtr _out_sample = Marshal.AllocHGlobal(8);
    HandleRef out_sample = new HandleRef(_out_sample, _out_sample);
    Marshal.WriteIntPtr(_out_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CContainerIndex_GetSubtitleSample(swigCPtr, index, out_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(_out_sample);
      Marshal.FreeHGlobal(_out_sample);
      if (cPtr == IntPtr.Zero)
        sample = null;
      else {
        sample = new CSubtitleSample(cPtr, true);
        CSubtitleSample.AutoUpcast(ref sample);
      }
    }
  }

  public void Join() {
    ModulePINVOKE.CContainerIndex_Join(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetVideoDuration(int index) {
    // The duration for the stream at this index comes straight from the native call as a 64-bit
    // value, with no conversion here.
    long ret = ModulePINVOKE.CContainerIndex_GetVideoDuration(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetAudioDuration(int index) {
    long ret = ModulePINVOKE.CContainerIndex_GetAudioDuration(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSubtitleDuration(int index) {
    long ret = ModulePINVOKE.CContainerIndex_GetSubtitleDuration(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteVideoSample(int index, CVideoSample sample, CStorageDataReference dataReference) {
    // A null sample or data reference reaches the native call as a zero handle through getCPtr.
    Result ret = new Result(ModulePINVOKE.CContainerIndex_WriteVideoSample(swigCPtr, index, CVideoSample.getCPtr(sample), CStorageDataReference.getCPtr(dataReference)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteAudioSample(int index, CAudioSample sample, CStorageDataReference dataReference) {
    Result ret = new Result(ModulePINVOKE.CContainerIndex_WriteAudioSample(swigCPtr, index, CAudioSample.getCPtr(sample), CStorageDataReference.getCPtr(dataReference)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteSubtitleSample(int index, CSubtitleSample sample, CStorageDataReference dataReference) {
    Result ret = new Result(ModulePINVOKE.CContainerIndex_WriteSubtitleSample(swigCPtr, index, CSubtitleSample.getCPtr(sample), CStorageDataReference.getCPtr(dataReference)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContainerIndex_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainerIndex_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native object's hash rather than one based on this managed wrapper.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContainerIndex_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContainerIndex_ToString(swigCPtr);
    // A zero pointer becomes null. Otherwise the caller owns the returned CString.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Raises the native reference count on the object this wrapper points to. Each call is
    // expected to be matched by a Release.
    ModulePINVOKE.CContainerIndex_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContainerIndex_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the native reference count, which includes any references taken through Upcast.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CContainerIndex_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
