/*
 * Wraps a native pixel-data reference object for managed callers: every method forwards to a
 * ModulePINVOKE entry point using the native pointer in swigCPtr, then rethrows any exception the
 * native side left pending. Native structs come back as PlanarData or BufferLayout wrappers that
 * own them, while members read from those structs come back as non-owning wrappers. The object
 * holds two pointers to the same native object, its own here and the upcast one given to the
 * CMemoryDataReference base, and Dispose releases this one before the base releases its own.
 * GetSamplePlanes has static forms for raw buffers and instance forms for this object's own data.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPixelDataReference : CMemoryDataReference {
  /// <summary>
  /// Native pointer of this derived type; wrapping it in a HandleRef with this keeps the managed
  /// object alive until each P/Invoke call that receives it returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CPixelDataReference_SWIGUpcast, so the base and
  /// derived wrappers may hold different addresses for the same native object; cMemoryOwn decides
  /// whether Dispose deletes it.
  /// </summary>
  public CPixelDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPixelDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native methods receive a null pointer rather than a
  /// managed exception being raised here.
  /// </summary>
  public static HandleRef getCPtr(CPixelDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this wrapper, so concurrent Dispose calls, or a finalizer racing an
  /// explicit Dispose, see a consistent handle and flag.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base; it is cleared before the native delete so a
        // second pass cannot delete again, and the base Dispose that follows finds the object
        // already marked as not owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPixelDataReference(swigCPtr);
        }
        // Zeroing the handle makes later calls skip this block, while base.Dispose still runs
        // every time to release the base pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty body: callers invoke it on each new wrapper, and here it leaves the reference unchanged.
  /// </summary>
  public static new void AutoUpcast(ref CPixelDataReference dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise Acquire is called on the source before its interface
  /// pointer is wrapped as an owning CPixelDataReference, so the ownership the new wrapper takes
  /// rests on a reference added for it rather than one borrowed from dibObject.
  /// </summary>
  public static CPixelDataReference Upcast(CObject dibObject) {
    if (dibObject == null) return null; // aint going to happen, but to be safe
    dibObject.Acquire();
    CPixelDataReference upObject = new CPixelDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upObject);
    return upObject;
  }


  /// <summary>
  /// Hides the base property so the debug view is built from this derived wrapper.
  /// </summary>
  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }


  /// <summary>
  /// The test runs on the native object; the static Type field holds this class's identifier as
  /// read from the native side.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPixelDataReference_IsType(swigCPtr, type);
    // The native layer records errors instead of unwinding into managed code; checking Pending
    // after the call turns such an error into a managed exception, and the same check follows
    // every native call in this file.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes properties and the raw destination pointer to the native copy; data carries no length,
  /// so the buffer size is the caller's responsibility. The Result is created as owner of the
  /// returned native value.
  /// </summary>
  public Result CopyData(CVideoProperties properties, IntPtr data) {
    Result ret = new Result(ModulePINVOKE.CPixelDataReference_CopyData(swigCPtr, CVideoProperties.getCPtr(properties), data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static form for a buffer this class does not wrap: sourceData, videoFormat, stride and height
  /// describe it, and the caller-supplied yuvPlanes and yuvStrides pointers are handed to the
  /// native side. The outcome is reported through the returned Result; only a pending native
  /// exception is thrown.
  /// </summary>
  public static Result GetSamplePlanes(IntPtr sourceData, uint videoFormat, int stride, int height, SWIGTYPE_p_p_unsigned_char yuvPlanes, SWIGTYPE_p_long yuvStrides, bool normalizePlaneOrder) {
    Result ret = new Result(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_0(sourceData, videoFormat, stride, height, SWIGTYPE_p_p_unsigned_char.getCPtr(yuvPlanes), SWIGTYPE_p_long.getCPtr(yuvStrides), normalizePlaneOrder), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above without normalizePlaneOrder; it calls a separate native entry
  /// point, so the flag takes whatever value that entry point uses.
  /// </summary>
  public static Result GetSamplePlanes(IntPtr sourceData, uint videoFormat, int stride, int height, SWIGTYPE_p_p_unsigned_char yuvPlanes, SWIGTYPE_p_long yuvStrides) {
    Result ret = new Result(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_1(sourceData, videoFormat, stride, height, SWIGTYPE_p_p_unsigned_char.getCPtr(yuvPlanes), SWIGTYPE_p_long.getCPtr(yuvStrides)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the planes in a new PlanarData instead of caller pointers; the wrapper owns its native
  /// struct, so dispose it when done or leave it to the finalizer.
  /// </summary>
  public static CPixelDataReference.PlanarData GetSamplePlanes(IntPtr sourceData, uint videoFormat, int stride, int height, bool normalizePlaneOrder) {
    CPixelDataReference.PlanarData ret = new CPixelDataReference.PlanarData(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_2(sourceData, videoFormat, stride, height, normalizePlaneOrder), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As above, with the native entry point supplying normalizePlaneOrder.
  /// </summary>
  public static CPixelDataReference.PlanarData GetSamplePlanes(IntPtr sourceData, uint videoFormat, int stride, int height) {
    CPixelDataReference.PlanarData ret = new CPixelDataReference.PlanarData(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_3(sourceData, videoFormat, stride, height), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance forms work on this object's own data, so no source pointer, stride or height is
  /// passed.
  /// </summary>
  public Result GetSamplePlanes(uint videoFormat, SWIGTYPE_p_p_unsigned_char yuvPlanes, SWIGTYPE_p_long yuvStrides, bool normalizePlaneOrder) {
    Result ret = new Result(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_4(swigCPtr, videoFormat, SWIGTYPE_p_p_unsigned_char.getCPtr(yuvPlanes), SWIGTYPE_p_long.getCPtr(yuvStrides), normalizePlaneOrder), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetSamplePlanes(uint videoFormat, SWIGTYPE_p_p_unsigned_char yuvPlanes, SWIGTYPE_p_long yuvStrides) {
    Result ret = new Result(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_5(swigCPtr, videoFormat, SWIGTYPE_p_p_unsigned_char.getCPtr(yuvPlanes), SWIGTYPE_p_long.getCPtr(yuvStrides)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, unlike the Result-returning instance overloads, so a derived wrapper can replace it.
  /// </summary>
  public virtual CPixelDataReference.PlanarData GetSamplePlanes(uint videoFormat, bool normalizePlaneOrder) {
    CPixelDataReference.PlanarData ret = new CPixelDataReference.PlanarData(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_6(swigCPtr, videoFormat, normalizePlaneOrder), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CPixelDataReference.PlanarData GetSamplePlanes(uint videoFormat) {
    CPixelDataReference.PlanarData ret = new CPixelDataReference.PlanarData(ModulePINVOKE.CPixelDataReference_GetSamplePlanes__SWIG_7(swigCPtr, videoFormat), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side for the layout of this object's data in format fomat over region roi; the
  /// BufferLayout comes back as an owning wrapper.
  /// </summary>
  public CPixelDataReference.BufferLayout GetBufferLayout(uint fomat, SWIGTYPE_p_Obratia__Dib__RegionT_long_t roi) {
    CPixelDataReference.BufferLayout ret = new CPixelDataReference.BufferLayout(ModulePINVOKE.CPixelDataReference_GetBufferLayout(swigCPtr, fomat, SWIGTYPE_p_Obratia__Dib__RegionT_long_t.getCPtr(roi)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native object on each call; nothing is cached on the managed side.
  /// </summary>
  public virtual int GetStride() {
    int ret = ModulePINVOKE.CPixelDataReference_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A new owning Area32 is built on every call.
  /// </summary>
  public virtual Area32 GetArea() {
    Area32 ret = new Area32(ModulePINVOKE.CPixelDataReference_GetArea(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CPixelDataReference_Type_get();
  /// <summary>
  /// Holds a native struct of plane pointers and strides; instances from GetSamplePlanes or the
  /// default constructor own that struct.
  /// </summary>
  public class PlanarData : global::System.IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when Dispose must delete the native struct; wrappers returned by the member getters are
    /// never owners.
    /// </summary>
    protected bool swigCMemOwn;

    public PlanarData(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CPixelDataReference.PlanarData obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Finalizer path: releases the native struct if Dispose was never called.
    /// </summary>
    ~PlanarData() {
      Dispose(false);
    }

    /// <summary>
    /// Suppressing finalization after an explicit Dispose skips a second pass; the zeroed handle
    /// would make that pass a no-op anyway.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The flag is cleared before the native delete and the handle zeroed afterwards, so repeated
    /// calls delete at most once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CPixelDataReference_PlanarData(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The setter hands the native struct the raw pointer held by value, or a null pointer when
    /// value is null.
    /// </summary>
    public SWIGTYPE_p_p_unsigned_char planes {
      set {
        ModulePINVOKE.CPixelDataReference_PlanarData_planes_set(swigCPtr, SWIGTYPE_p_p_unsigned_char.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CPixelDataReference_PlanarData_planes_get(swigCPtr);
        // A zero native pointer yields null; otherwise the wrapper is non-owning, so disposing it
        // never frees the plane table.
        SWIGTYPE_p_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_p_unsigned_char(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as planes: set passes the raw pointer, get returns null or a non-owning
    /// wrapper.
    /// </summary>
    public SWIGTYPE_p_long strides {
      set {
        ModulePINVOKE.CPixelDataReference_PlanarData_strides_set(swigCPtr, SWIGTYPE_p_long.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CPixelDataReference_PlanarData_strides_get(swigCPtr);
        SWIGTYPE_p_long ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_long(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a fresh native struct and takes ownership of it.
    /// </summary>
    public PlanarData() : this(ModulePINVOKE.new_CPixelDataReference_PlanarData(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Pairs an extent with a stride; both are read and written straight through to the native
  /// struct.
  /// </summary>
  public class BufferDimension : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public BufferDimension(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CPixelDataReference.BufferDimension obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~BufferDimension() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same once-only release as PlanarData.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CPixelDataReference_BufferDimension(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Every get and set crosses into native code; values are not cached here.
    /// </summary>
    public int extent {
      set {
        ModulePINVOKE.CPixelDataReference_BufferDimension_extent_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CPixelDataReference_BufferDimension_extent_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int stride {
      set {
        ModulePINVOKE.CPixelDataReference_BufferDimension_stride_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CPixelDataReference_BufferDimension_stride_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a fresh native struct and owns it.
    /// </summary>
    public BufferDimension() : this(ModulePINVOKE.new_CPixelDataReference_BufferDimension(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Luma, chroma and alpha each get an offset and a BufferDimension, alongside a general offset
  /// and dim, all stored in one native struct.
  /// </summary>
  public class BufferLayout : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public BufferLayout(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CPixelDataReference.BufferLayout obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~BufferLayout() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CPixelDataReference_BufferLayout(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public int luma_offset {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_luma_offset_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CPixelDataReference_BufferLayout_luma_offset_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Get returns a non-owning wrapper over the member, or null for a zero pointer; set passes the
    /// pointer of value, so a null value passes a null pointer.
    /// </summary>
    public CPixelDataReference.BufferDimension luma_dim {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_luma_dim_set(swigCPtr, CPixelDataReference.BufferDimension.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CPixelDataReference_BufferLayout_luma_dim_get(swigCPtr);
        CPixelDataReference.BufferDimension ret = (cPtr == IntPtr.Zero) ? null : new CPixelDataReference.BufferDimension(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int chroma_offset {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_chroma_offset_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CPixelDataReference_BufferLayout_chroma_offset_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same ownership rules as luma_dim.
    /// </summary>
    public CPixelDataReference.BufferDimension chroma_dim {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_chroma_dim_set(swigCPtr, CPixelDataReference.BufferDimension.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CPixelDataReference_BufferLayout_chroma_dim_get(swigCPtr);
        CPixelDataReference.BufferDimension ret = (cPtr == IntPtr.Zero) ? null : new CPixelDataReference.BufferDimension(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int alpha_offset {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_alpha_offset_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CPixelDataReference_BufferLayout_alpha_offset_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same ownership rules as luma_dim.
    /// </summary>
    public CPixelDataReference.BufferDimension alpha_dim {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_alpha_dim_set(swigCPtr, CPixelDataReference.BufferDimension.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CPixelDataReference_BufferLayout_alpha_dim_get(swigCPtr);
        CPixelDataReference.BufferDimension ret = (cPtr == IntPtr.Zero) ? null : new CPixelDataReference.BufferDimension(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int offset {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_offset_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = ModulePINVOKE.CPixelDataReference_BufferLayout_offset_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same ownership rules as luma_dim.
    /// </summary>
    public CPixelDataReference.BufferDimension dim {
      set {
        ModulePINVOKE.CPixelDataReference_BufferLayout_dim_set(swigCPtr, CPixelDataReference.BufferDimension.getCPtr(value));
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = ModulePINVOKE.CPixelDataReference_BufferLayout_dim_get(swigCPtr);
        CPixelDataReference.BufferDimension ret = (cPtr == IntPtr.Zero) ? null : new CPixelDataReference.BufferDimension(cPtr, false);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a native layout and owns it.
    /// </summary>
    public BufferLayout() : this(ModulePINVOKE.new_CPixelDataReference_BufferLayout(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
