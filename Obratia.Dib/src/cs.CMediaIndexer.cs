/*
 * Wraps a native media indexer behind a managed class and forwards each query to a ModulePINVOKE
 * entry point, passing the stored handle. After each native call that returns, the
 * pending-exception slot is checked, and any exception queued during the call is rethrown in
 * managed code. The swigCMemOwn flag decides whether Dispose or the finalizer deletes the native
 * object. Upcast acquires a CObject and wraps its interface pointer as an owning CMediaIndexer.
 * The sample getters pass the address of an unmanaged pointer slot, then wrap whatever pointer the
 * native call wrote there as an owned CMediaSample.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMediaIndexer : CObject, IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef, so this wrapper stays reachable for the length of each
  /// P/Invoke call; it is zeroed by Dispose, which turns later disposals into no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native object; it is cleared before the delete call, so the
  /// delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The pointer is stored as given; cMemoryOwn true makes this wrapper responsible for deleting
  /// it.
  /// </summary>
  public CMediaIndexer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMediaIndexer obj) {
    // A null wrapper maps to a zero handle, so a native call receives a null pointer instead of
    // failing with a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMediaIndexer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit dispose, the finalizer is skipped because the native side has already been
    // handled.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises explicit Dispose against the finalizer, and the zero check makes
    // repeated calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMediaIndexer(swigCPtr);
        }
        // The handle is cleared even for non-owning wrappers, so the wrapper no longer points at
        // the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this object's CObject interface pointer; the HandleRef keeps this
    // wrapper alive alongside it.
    return new HandleRef(this, ModulePINVOKE.CMediaIndexer_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty hook, called after each wrapper is built; it leaves the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMediaIndexer dibObject)  {
  }

  public static CMediaIndexer Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // The source is acquired before a second wrapper that owns the same native object is created,
    // pairing that acquisition with the new wrapper's own disposal.
    dibObject.Acquire();

    // Wraps the source's interface pointer with ownership; no type check is made here.
    CMediaIndexer derivedObject = new CMediaIndexer(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref derivedObject);

    return derivedObject;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  public long GetTimeScale() {
    long ret = ModulePINVOKE.CMediaIndexer_GetTimeScale(swigCPtr);
    // Native code may record an exception instead of throwing across the boundary, so it is
    // checked and rethrown before the value is used.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMediaProperties GetMediaProperties() {
    IntPtr cPtr = ModulePINVOKE.CMediaIndexer_GetMediaProperties(swigCPtr);
    // A null native pointer yields null; otherwise the returned CMediaProperties owns its pointer.
    CMediaProperties ret = (cPtr == IntPtr.Zero) ? null : new CMediaProperties(cPtr, true);
    CMediaProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsComplete() {
    bool ret = ModulePINVOKE.CMediaIndexer_IsComplete(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMediaIndexer_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDurationInMilliseconds() {
    long ret = ModulePINVOKE.CMediaIndexer_GetDurationInMilliseconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetBitRate() {
    long ret = ModulePINVOKE.CMediaIndexer_GetBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleCount() {
    int ret = ModulePINVOKE.CMediaIndexer_GetSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No-timeout overload, mapped to its own native entry point.
  /// </summary>
  public bool WaitForSample() {
    bool ret = ModulePINVOKE.CMediaIndexer_WaitForSample__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wait, bounded by a timeout in milliseconds; the boolean comes straight from native code.
  /// </summary>
  public bool WaitForSample(int milliseconds) {
    bool ret = ModulePINVOKE.CMediaIndexer_WaitForSample__SWIG_1(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSample(int index, out CMediaSample sample) {
    // Eight bytes fit a pointer on both 32- and 64-bit processes. Writing zero first means the
    // sample comes back null if native code never sets the slot.
    IntPtr refoutparamPtrOut_sample = Marshal.AllocHGlobal(8);
    HandleRef pptrOut_sample = new HandleRef(refoutparamPtrOut_sample, refoutparamPtrOut_sample);
    Marshal.WriteIntPtr(refoutparamPtrOut_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMediaIndexer_GetSample(swigCPtr, index, pptrOut_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(refoutparamPtrOut_sample);
      Marshal.FreeHGlobal(refoutparamPtrOut_sample);
      // If the slot holds a nonzero pointer, the result is an owning CMediaSample; if it holds
      // zero, the result is null and AutoUpcast is skipped.
      sample = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
      if (cPtr != IntPtr.Zero) CMediaSample.AutoUpcast(ref sample);
    }
  }

  public Result GetFirstSample(out CMediaSample sample) {
    IntPtr refoutparamPtrOut_sample = Marshal.AllocHGlobal(8);
    HandleRef pptrOut_sample = new HandleRef(refoutparamPtrOut_sample, refoutparamPtrOut_sample);
    Marshal.WriteIntPtr(refoutparamPtrOut_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMediaIndexer_GetFirstSample(swigCPtr, pptrOut_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(refoutparamPtrOut_sample);
      Marshal.FreeHGlobal(refoutparamPtrOut_sample);
      sample = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
      if (cPtr != IntPtr.Zero) CMediaSample.AutoUpcast(ref sample);
    }
  }

  public Result GetLastSample(out CMediaSample sample) {
    IntPtr refoutparamPtrOut_sample = Marshal.AllocHGlobal(8);
    HandleRef pptrOut_sample = new HandleRef(refoutparamPtrOut_sample, refoutparamPtrOut_sample);
    Marshal.WriteIntPtr(refoutparamPtrOut_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMediaIndexer_GetLastSample(swigCPtr, pptrOut_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(refoutparamPtrOut_sample);
      Marshal.FreeHGlobal(refoutparamPtrOut_sample);
      sample = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
      if (cPtr != IntPtr.Zero) CMediaSample.AutoUpcast(ref sample);
    }
  }

  /// <summary>
  /// The index is marshalled directly as an out int, while the sample goes through the same
  /// pointer-slot path as the other getters.
  /// </summary>
  public Result GetSampleAtTime(long time, out int index, out CMediaSample sample) {
    IntPtr refoutparamPtrOut_sample = Marshal.AllocHGlobal(8);
    HandleRef pptrOut_sample = new HandleRef(refoutparamPtrOut_sample, refoutparamPtrOut_sample);
    Marshal.WriteIntPtr(refoutparamPtrOut_sample, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMediaIndexer_GetSampleAtTime(swigCPtr, time, out index, pptrOut_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(refoutparamPtrOut_sample);
      Marshal.FreeHGlobal(refoutparamPtrOut_sample);
      sample = (cPtr == IntPtr.Zero) ? null : new CMediaSample(cPtr, true);
      if (cPtr != IntPtr.Zero) CMediaSample.AutoUpcast(ref sample);
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMediaIndexer_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The type match is decided on the native side from the given type code.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMediaIndexer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is computed natively from the native object, not from the managed reference.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMediaIndexer_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMediaIndexer_ToString(swigCPtr);
    // A returned native string is wrapped as an owned CString, or null when the pointer is zero.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences work on the native reference count only; they change
  /// neither swigCPtr nor the ownership flag.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMediaIndexer_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMediaIndexer_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMediaIndexer_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
