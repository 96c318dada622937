/*
 * Wraps a native indexer traverser handle so managed code can seek it by frame number or by time,
 * and read or resolve video, audio and subtitle samples at an index. Most members pass swigCPtr to
 * a ModulePINVOKE entry point and then rethrow any exception the native side left pending. Status
 * comes back as an owning Result wrapper. Samples come back through out parameters, filled via a
 * temporary unmanaged pointer slot. The native object's lifetime follows Dispose or the finalizer,
 * while Acquire, Release and GetReferences forward straight to the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CIndexerTraverser : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the length
  /// of each native call, so the finalizer cannot delete the object mid-call. It is zeroed once
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal. It is cleared before the
  /// delete, so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without any native call. Pass cMemoryOwn true only when this wrapper
  /// should delete the object; otherwise another owner keeps it alive.
  /// </summary>
  public CIndexerTraverser(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call given it receives a null pointer rather
  /// than a managed NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CIndexerTraverser obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CIndexerTraverser() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises concurrent Dispose callers on the same wrapper. The zero check makes
    // repeat calls harmless: a second Dispose finds Handle zero and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CIndexerTraverser(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls pass a null pointer
        // instead of a pointer the owner may already have freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // This explicit interface implementation is reachable only through a CObject reference, as in
    // Upcast. It asks native code for this object's CObject-facing pointer.
    return new HandleRef(this, ModulePINVOKE.CIndexerTraverser_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty here, so Upcast returns the wrapper exactly as constructed.
  /// </summary>
  public static void AutoUpcast( ref CIndexerTraverser dibObject ) {
  }

  public static CIndexerTraverser Upcast( CObject dibObject ) {
    if ( dibObject == null ) return null;
    // Acquire runs before the owning wrapper is built. That wrapper will pass the pointer to
    // delete_CIndexerTraverser when disposed, while dibObject still holds its own handle. A null
    // dibObject returns null before this point.
    dibObject.Acquire();
    CIndexerTraverser result = new CIndexerTraverser( dibObject.GetInterfaceCPtr().Handle, true );
    AutoUpcast( ref result );
    return result;
  }

  public object DebugProperties {
    get {
      // Delegates entirely to Module.DebugProperties.Create. The property is typed as object, so
      // callers must cast.
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a fresh native traverser over indexer and owns it; a null indexer reaches native code
  /// as a null pointer via getCPtr. A native constructor error is thrown after the wrapper already
  /// holds the returned pointer.
  /// </summary>
  public CIndexerTraverser(CIndexer indexer) : this(ModulePINVOKE.new_CIndexerTraverser(CIndexer.getCPtr(indexer)), true) {
    // Native errors are recorded rather than thrown across the boundary. This check turns a
    // pending one into a managed exception, and the same check follows every native call below.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each Seek overload maps to its own native entry point, and C# overload resolution picks it by
  /// argument type. For example, Seek(5) seeks frame 5 while Seek(5.0) seeks time 5.0. The
  /// overloads without mode call separate entry points that take no mode.
  /// </summary>
  public Result Seek(int frame, int mode) {
    Result ret = new Result(ModulePINVOKE.CIndexerTraverser_Seek__SWIG_0(swigCPtr, frame, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Seek(int frame) {
    Result ret = new Result(ModulePINVOKE.CIndexerTraverser_Seek__SWIG_1(swigCPtr, frame), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Seek(double time, int mode) {
    Result ret = new Result(ModulePINVOKE.CIndexerTraverser_Seek__SWIG_2(swigCPtr, time, mode), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Seek(double time) {
    Result ret = new Result(ModulePINVOKE.CIndexerTraverser_Seek__SWIG_3(swigCPtr, time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadVideoSample(int index, out CVideoSample sample) {
    // Allocates an unmanaged slot wide enough for a pointer in both 32- and 64-bit processes; the
    // native call writes the sample pointer into it.
    IntPtr swigptr_sample = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_plain_sample = new HandleRef(swigptr_sample, swigptr_sample);
    // Pre-zeroing the slot means a call that leaves it unfilled yields sample = null instead of a
    // wrapper around garbage.
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swigptr_sample, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CIndexerTraverser_ReadVideoSample(swigCPtr, index, swig_plain_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // finally runs both on success and on a rethrown native exception, so the slot is freed and
      // the out parameter is assigned either way. The slot must be read before FreeHGlobal. A
      // pointer written before a failure still gets a wrapper.
      IntPtr local_object_ptr_sample = System.Runtime.InteropServices.Marshal.ReadIntPtr( swigptr_sample );
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swigptr_sample);
      if ( local_object_ptr_sample == IntPtr.Zero ) {
        sample = null;
      }
      else {
        // The wrapper is created with its ownership flag true, so the caller receives a sample to
        // dispose.
        sample = new CVideoSample(local_object_ptr_sample, true);
        CVideoSample.AutoUpcast( ref sample );
      }
    }
  }

  /// <summary>
  /// Same slot pattern as ReadVideoSample, for audio samples.
  /// </summary>
  public Result ReadAudioSample(int index, out CAudioSample sample) {
    IntPtr swigptr_sample = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_plain_sample = new HandleRef(swigptr_sample, swigptr_sample);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swigptr_sample, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CIndexerTraverser_ReadAudioSample(swigCPtr, index, swig_plain_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr local_object_ptr_sample = System.Runtime.InteropServices.Marshal.ReadIntPtr( swigptr_sample );
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swigptr_sample);
      if ( local_object_ptr_sample == IntPtr.Zero ) {
        sample = null;
      }
      else {
        sample = new CAudioSample(local_object_ptr_sample, true);
        CAudioSample.AutoUpcast( ref sample );
      }
    }
  }

  /// <summary>
  /// Same slot pattern as ReadVideoSample, for subtitle samples.
  /// </summary>
  public Result ReadSubtitleSample(int index, out CSubtitleSample sample) {
    IntPtr swigptr_sample = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_plain_sample = new HandleRef(swigptr_sample, swigptr_sample);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swigptr_sample, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CIndexerTraverser_ReadSubtitleSample(swigCPtr, index, swig_plain_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr local_object_ptr_sample = System.Runtime.InteropServices.Marshal.ReadIntPtr( swigptr_sample );
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swigptr_sample);
      if ( local_object_ptr_sample == IntPtr.Zero ) {
        sample = null;
      }
      else {
        sample = new CSubtitleSample(local_object_ptr_sample, true);
        CSubtitleSample.AutoUpcast( ref sample );
      }
    }
  }

  /// <summary>
  /// Same slot pattern as ReadVideoSample, but it calls the native resolve entry point instead of
  /// the read one.
  /// </summary>
  public Result ResolveVideoSample(int index, out CVideoSample sample) {
    IntPtr swigptr_sample = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_plain_sample = new HandleRef(swigptr_sample, swigptr_sample);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swigptr_sample, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CIndexerTraverser_ResolveVideoSample(swigCPtr, index, swig_plain_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr local_object_ptr_sample = System.Runtime.InteropServices.Marshal.ReadIntPtr( swigptr_sample );
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swigptr_sample);
      if ( local_object_ptr_sample == IntPtr.Zero ) {
        sample = null;
      }
      else {
        sample = new CVideoSample(local_object_ptr_sample, true);
        CVideoSample.AutoUpcast( ref sample );
      }
    }
  }

  /// <summary>
  /// Same slot pattern as ResolveVideoSample, for audio samples.
  /// </summary>
  public Result ResolveAudioSample(int index, out CAudioSample sample) {
    IntPtr swigptr_sample = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_plain_sample = new HandleRef(swigptr_sample, swigptr_sample);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swigptr_sample, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CIndexerTraverser_ResolveAudioSample(swigCPtr, index, swig_plain_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr local_object_ptr_sample = System.Runtime.InteropServices.Marshal.ReadIntPtr( swigptr_sample );
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swigptr_sample);
      if ( local_object_ptr_sample == IntPtr.Zero ) {
        sample = null;
      }
      else {
        sample = new CAudioSample(local_object_ptr_sample, true);
        CAudioSample.AutoUpcast( ref sample );
      }
    }
  }

  /// <summary>
  /// Same slot pattern as ResolveVideoSample, for subtitle samples.
  /// </summary>
  public Result ResolveSubtitleSample(int index, out CSubtitleSample sample) {
    IntPtr swigptr_sample = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_plain_sample = new HandleRef(swigptr_sample, swigptr_sample);
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swigptr_sample, IntPtr.Zero );
    try {
      Result ret = new Result(ModulePINVOKE.CIndexerTraverser_ResolveSubtitleSample(swigCPtr, index, swig_plain_sample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr local_object_ptr_sample = System.Runtime.InteropServices.Marshal.ReadIntPtr( swigptr_sample );
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swigptr_sample);
      if ( local_object_ptr_sample == IntPtr.Zero ) {
        sample = null;
      }
      else {
        sample = new CSubtitleSample(local_object_ptr_sample, true);
        CSubtitleSample.AutoUpcast( ref sample );
      }
    }
  }

  /// <summary>
  /// The native call fills longGop directly as a marshalled bool, so no unmanaged slot is needed.
  /// </summary>
  public Result GetLongGop(int index, out bool longGop) {
    Result ret = new Result(ModulePINVOKE.CIndexerTraverser_GetLongGop(swigCPtr, index, out longGop), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CIndexerTraverser_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CIndexerTraverser_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so it hides object.GetHashCode rather than overriding it. Code holding this as
  /// object, such as a Dictionary key comparer, gets the managed reference hash, not this native
  /// value.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CIndexerTraverser_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString. It returns a CString that owns its native string, or null when the
  /// native call returns zero. String interpolation on this object still uses object.ToString.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CIndexerTraverser_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release forward straight to native code, and callers must pair them themselves;
  /// Upcast, for example, calls Acquire on its input.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CIndexerTraverser_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CIndexerTraverser_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CIndexerTraverser_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These are read from native code once, during type initialisation. They are runtime values
  /// rather than constants, so they cannot appear in switch case labels or attribute arguments.
  /// </summary>
  public readonly static int Video = ModulePINVOKE.CIndexerTraverser_Video_get();
  public readonly static int Audio = ModulePINVOKE.CIndexerTraverser_Audio_get();
  public readonly static int Subtitle = ModulePINVOKE.CIndexerTraverser_Subtitle_get();
  public readonly static int VideoReference = ModulePINVOKE.CIndexerTraverser_VideoReference_get();
  public readonly static int AudioPrecharge = ModulePINVOKE.CIndexerTraverser_AudioPrecharge_get();
}

}
