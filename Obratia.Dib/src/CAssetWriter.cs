/*
 * Wraps a native asset writer in a managed class. Each method passes the held native pointer and
 * its arguments to a ModulePINVOKE entry point, then rethrows any exception the native side left
 * pending before returning. Video, audio and subtitle writers are attached with the Add methods
 * and read back by index; Create takes a type and a base path, and Begin and End are separate
 * calls. Native objects that come back are wrapped in new managed objects, or returned as null for
 * a zero pointer. Disposal, explicit or by finalizer, passes the native object to the native
 * delete at most once, and only if this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAssetWriter : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper so the garbage collector keeps the wrapper alive
  /// during a native call. It is set to a zero handle after disposal, and later Dispose calls test
  /// for that handle and do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CAssetWriter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so the native call receives a null pointer instead
  /// of a NullReferenceException being thrown here.
  /// </summary>
  public static HandleRef getCPtr(CAssetWriter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// On the finalizer path disposing is false, but an owned native object is still deleted, because
  /// it is not managed memory.
  /// </summary>
  ~CAssetWriter() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize runs after cleanup so the finalizer does not run Dispose a second time.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls check and clear the handle one at a time. Once the
  /// handle is zero, further calls return without touching native code. A non-owning wrapper only
  /// forgets its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAssetWriter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
  }

  /// <summary>
  /// Explicit CObject implementation that asks native code for the CObject interface pointer of
  /// this object. Upcast methods build typed wrappers from that pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAssetWriter_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Leaves the reference unchanged. Typed getters call it after wrapping a result.
  /// </summary>
  public static void AutoUpcast(ref CAssetWriter dibObject)
  {
    // empty upcast
  }

  /// <summary>
  /// Returns null for null input. Otherwise it acquires the source object first, because the new
  /// wrapper is created as owner (cMemoryOwn true) of the same interface pointer and will pass it
  /// to the native delete when disposed.
  /// </summary>
  public static new CAssetWriter Upcast(CObject dibObject)
  {
      if (dibObject == null) {
        return null;
      }
      dibObject.Acquire();
      CAssetWriter derivedObject = new CAssetWriter(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref derivedObject);
      return derivedObject;
  }

  public new object DebugProperties {
    get {
	    return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native object and owns it. A native failure during construction surfaces as the
  /// pending exception thrown here.
  /// </summary>
  public CAssetWriter() : this(ModulePINVOKE.new_CAssetWriter(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// type and basePath go straight to native code, and a null basePath becomes a zero pointer
  /// through CString.getCPtr. The returned Result owns its native result.
  /// </summary>
  public Result Create(uint type, CString basePath) {
    Result ret = new Result(ModulePINVOKE.CAssetWriter_Create(swigCPtr, type, CString.getCPtr(basePath)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddVideoWriter(CAssetVideoWriter videoWriter) {
    Result ret = new Result(ModulePINVOKE.CAssetWriter_AddVideoWriter(swigCPtr, CAssetVideoWriter.getCPtr(videoWriter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetVideoWriterCount() {
    int ret = ModulePINVOKE.CAssetWriter_GetVideoWriterCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates an 8-byte native slot, zeroes it and lets the native call write a writer pointer
  /// into it. The finally block reads the slot back, frees it and sets the out value even when a
  /// pending exception is thrown. A zero slot gives null and any other value gives an owning
  /// CAssetVideoWriter, so if the native call leaves the slot untouched, the zero written
  /// beforehand yields null.
  /// </summary>
  public Result GetVideoWriter(int index, out CAssetVideoWriter videoWriter) {
    IntPtr videoWriter_ptr = Marshal.AllocHGlobal(8);
    HandleRef videoWriter_ptrRef = new HandleRef(videoWriter_ptr, videoWriter_ptr);
    Marshal.WriteIntPtr(videoWriter_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetWriter_GetVideoWriter(swigCPtr, index, videoWriter_ptrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr videoWriter_ptrTemp = Marshal.ReadIntPtr(videoWriter_ptr);
      Marshal.FreeHGlobal(videoWriter_ptr);
      if (videoWriter_ptrTemp == IntPtr.Zero) {
        videoWriter = null;
      } else {
        videoWriter = new CAssetVideoWriter(videoWriter_ptrTemp, true);
        CAssetVideoWriter.AutoUpcast(ref videoWriter);
      }
    }
  }

  public Result AddAudioWriter(CAssetAudioWriter audioWriter) {
    Result ret = new Result(ModulePINVOKE.CAssetWriter_AddAudioWriter(swigCPtr, CAssetAudioWriter.getCPtr(audioWriter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAudioWriterCount() {
    int ret = ModulePINVOKE.CAssetWriter_GetAudioWriterCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same slot-and-finally pattern as GetVideoWriter and yields either an owning
  /// CAssetAudioWriter or null.
  /// </summary>
  public Result GetAudioWriter(int index, out CAssetAudioWriter audioWriter) {
    IntPtr audioWriter_ptr = Marshal.AllocHGlobal(8);
    HandleRef audioWriter_ptrRef = new HandleRef(audioWriter_ptr, audioWriter_ptr);
    Marshal.WriteIntPtr(audioWriter_ptr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetWriter_GetAudioWriter(swigCPtr, index, audioWriter_ptrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      IntPtr audioWriter_ptrTemp = Marshal.ReadIntPtr(audioWriter_ptr);
      Marshal.FreeHGlobal(audioWriter_ptr);
      if (audioWriter_ptrTemp == IntPtr.Zero) {
        audioWriter = null;
      } else {
        audioWriter = new CAssetAudioWriter(audioWriter_ptrTemp, true);
        CAssetAudioWriter.AutoUpcast(ref audioWriter);
      }
    }
  }

  public Result AddSubtitleWriter(SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter subtitleWriter) {
    Result ret = new Result(ModulePINVOKE.CAssetWriter_AddSubtitleWriter(swigCPtr, SWIGTYPE_p_Obratia__Dib__CAssetSubtitleWriter.getCPtr(subtitleWriter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubtitleWriterCount() {
    int ret = ModulePINVOKE.CAssetWriter_GetSubtitleWriterCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the video and audio getters, the caller supplies the pointer-to-pointer storage as an
  /// opaque type. No wrapper is built from what the native call writes there.
  /// </summary>
  public Result GetSubtitleWriter(int index, SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter subtitleWriter) {
    Result ret = new Result(ModulePINVOKE.CAssetWriter_GetSubtitleWriter(swigCPtr, index, SWIGTYPE_p_p_Obratia__Dib__CAssetSubtitleWriter.getCPtr(subtitleWriter)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begin and End are virtual, so a subclass can replace them. Each maps to its own native entry
  /// point.
  /// </summary>
  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetWriter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetWriter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer gives null. Otherwise the returned CString owns its native string, and
  /// AutoUpcast runs on the result in both cases.
  /// </summary>
  public CString GetPath() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetWriter_GetPath(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CContainerWriter, or null when native code returns a zero pointer.
  /// </summary>
  public CContainerWriter GetContainerWriter() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetWriter_GetContainerWriter(swigCPtr);
    CContainerWriter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CContainerWriter(cPtr, true);
    CContainerWriter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// milliseconds goes unchanged to the native wait, and the bool returned is the native result.
  /// </summary>
  public bool WaitForMedia(int milliseconds) {
    bool ret = ModulePINVOKE.CAssetWriter_WaitForMedia(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetWriter_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetWriter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetHashCode and ToString are declared without override, so they hide the Object members. They
  /// are reached only through a CAssetWriter-typed reference, and this ToString returns a CString.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetWriter_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetWriter_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences work on the native reference count directly and do not
  /// change swigCMemOwn.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAssetWriter_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetWriter_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetWriter_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
