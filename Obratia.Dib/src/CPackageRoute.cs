/*
 * Wraps a native route that binds a package container to one media object and moves media samples
 * between them. A route is built from a container and a media object, then driven with Begin, End,
 * BeginSegment and EndSegment. Readiness is polled with IsReady or waited on with WaitForReady.
 * Samples go in through AddSample or RequeueSample and come out through GetSample or PeekSample,
 * which return the sample pointer through a temporary unmanaged slot. Ownership, disposal and
 * reference counting follow the same pattern as the other wrappers, and most calls rethrow any
 * recorded native error.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CPackageRoute : CObject, global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native route. Subclasses clear it in their own Dispose
  /// before calling this one.
  /// </summary>
  protected bool swigCMemOwn;

  public CPackageRoute(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPackageRoute obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only reached when Dispose was skipped, because Dispose suppresses finalization.
  /// </summary>
  ~CPackageRoute() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serialises Dispose with itself, including the finalizer thread. A zero handle marks the
    // wrapper as already disposed.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // For a subclass such as CPackageSubtitleRoute, the flag is already false here, so this
        // only zeroes the base-typed handle and the native object is deleted once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageRoute(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CPackageRoute_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CPackageRoute dibObject) {
  }

  public static CPackageRoute Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The extra reference balances the ownership given to the new wrapper, whose Dispose passes
    // the pointer to the delete call. The caller must know the object is really a route.
    dibObject.Acquire();
    CPackageRoute dc = new CPackageRoute(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dc);
    return dc;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A null container or media is passed as a zero pointer, because getCPtr returns a zero
  /// HandleRef for null. The new wrapper owns the native route it receives.
  /// </summary>
  public  CPackageRoute(CPackageContainer container, CPackageMedia media) : this(ModulePINVOKE.new_CPackageRoute(CPackageContainer.getCPtr(container), CPackageMedia.getCPtr(media)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CPackageContainer GetContainer() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageRoute_GetContainer(swigCPtr);
    // Each call returns a new managed wrapper that owns its pointer, so two calls give two
    // distinct objects that must each be disposed.
    CPackageContainer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPackageContainer(cPtr, true);
    CPackageContainer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CPackageMedia GetMedia() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageRoute_GetMedia(swigCPtr);
    CPackageMedia ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPackageMedia(cPtr, true);
    CPackageMedia.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTime() {
    // Returned exactly as the native call reports it, with no unit conversion.
    long ret = ModulePINVOKE.CPackageRoute_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetPeakRate() {
    double ret = ModulePINVOKE.CPackageRoute_GetPeakRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual so route subclasses can replace the lifecycle calls.
  /// </summary>
  public virtual Obratia.Dib.Result Begin() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Obratia.Dib.Result End() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Obratia.Dib.Result BeginSegment() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_BeginSegment(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Obratia.Dib.Result EndSegment() {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_EndSegment(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReady() {
    bool ret = ModulePINVOKE.CPackageRoute_IsReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool WaitForReady(int milliseconds) {
    // milliseconds is forwarded unchanged, and the native call decides how the wait ends.
    bool ret = ModulePINVOKE.CPackageRoute_WaitForReady(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result GetSample(out CMediaSample sample) {
    // Holds one native pointer, which is eight bytes at most. It is zeroed so sample comes back
    // null when native code stores nothing.
    global::System.IntPtr intPtrRef = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef sample_h = new HandleRef(intPtrRef, intPtrRef);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(intPtrRef, global::System.IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_GetSample(swigCPtr, sample_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtrSample = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(intPtrRef);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtrRef);
      if (cPtrSample == global::System.IntPtr.Zero) {
        sample = null;
      } else {
        // The sample wrapper owns its pointer, so the caller should dispose it.
        sample = new CMediaSample(cPtrSample, true);
        CMediaSample.AutoUpcast(ref sample);
      }
    }
  }

  public Obratia.Dib.Result UpdateSegmentStatistics(CMediaSample sample) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_UpdateSegmentStatistics(swigCPtr, CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Marshals exactly like GetSample; only the native entry point differs.
  /// </summary>
  public Obratia.Dib.Result PeekSample(out CMediaSample sample) {
    global::System.IntPtr intPtrRef = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef sample_h = new HandleRef(intPtrRef, intPtrRef);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(intPtrRef, global::System.IntPtr.Zero);
    try {
      Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_PeekSample(swigCPtr, sample_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtrSample = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(intPtrRef);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtrRef);
      if (cPtrSample == global::System.IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CMediaSample(cPtrSample, true);
        CMediaSample.AutoUpcast(ref sample);
      }
    }
  }

  public Obratia.Dib.Result AddSample(CMediaSample sample) {
    // A null sample is passed as a zero pointer, and the call's outcome is returned as an owned
    // Result.
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_AddSample(swigCPtr, CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Obratia.Dib.Result RequeueSample(CMediaSample sample) {
    // Same marshaling as AddSample, sent to the native requeue entry point.
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CPackageRoute_RequeueSample(swigCPtr, CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPackageRoute_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPackageRoute_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPackageRoute_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPackageRoute_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raises the native reference count that Upcast depends on. Each call needs a matching Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPackageRoute_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPackageRoute_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CPackageRoute_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
