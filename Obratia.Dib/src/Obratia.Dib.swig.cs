namespace Obratia.Dib {
public class CAssetAudioWatermarker : CObject, global::System.IDisposable {
  /// <summary>
  /// Handle to the native object that every ModulePINVOKE call on this wrapper receives. Pairing it
  /// with this wrapper keeps the wrapper from being collected while a native call is still using
  /// the pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object on Dispose. Upcast and
  /// the public constructors set it to true; wrappers built directly from an IntPtr take whatever
  /// the caller passes.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without calling into native code. The caller decides
  /// ownership: passing true makes Dispose or the finalizer delete the object.
  /// </summary>
  public CAssetAudioWatermarker(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native functions receive a null pointer instead of
  /// the call throwing in managed code.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAssetAudioWatermarker obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false. It still deletes the native object if this wrapper owns it,
  /// because Dispose(bool) does not branch on that argument.
  /// </summary>
  ~CAssetAudioWatermarker() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after the explicit cleanup keeps the finalizer from running
  /// Dispose(false) later on a wrapper that is already cleared.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps two threads, or Dispose and the finalizer, from both passing the zero check and
  /// deleting the same native object twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so even a re-entrant call through this
          // wrapper cannot reach the delete a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetAudioWatermarker(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose a no-op. Any other method called afterwards
        // passes a null pointer to native code.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editors. It asks native code for the CObject interface
  /// pointer of the raw handle and ties the result to this wrapper; Upcast on other classes reads
  /// it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CAssetAudioWatermarker_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CAssetAudioWatermarker dibObject) {
  }

  /// <summary>
  /// Rewraps the native object behind any CObject as this class. The new wrapper owns its pointer,
  /// so Acquire is called on the source first to give it a native reference of its own. The source
  /// wrapper stays valid, and both must be disposed. A null input returns null without touching
  /// native code.
  /// </summary>
  public static CAssetAudioWatermarker Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CAssetAudioWatermarker newObject = new CAssetAudioWatermarker(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref newObject);
      return newObject;
    }
  }

  /// <summary>
  /// Each read builds a new object from the current native state, so repeated reads are not cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates the native watermarker from the given audio properties and owns it. Errors raised
  /// during native construction come back as a pending exception and are rethrown here, after the
  /// wrapper already exists.
  /// </summary>
  public CAssetAudioWatermarker(CAudioProperties properties) : this(ModulePINVOKE.new_CAssetAudioWatermarker(CAudioProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each overload calls its own native entry point. The shorter ones pass only the leading
  /// arguments; for example, Configure(2f) reaches _SWIG_3 with offSeconds alone, so values for the
  /// dropped parameters are chosen natively. The returned Result owns its native object.
  /// </summary>
  public Result Configure(float offSeconds, float onSeconds, float volume, int hertz) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_Configure__SWIG_0(swigCPtr, offSeconds, onSeconds, volume, hertz), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Configure(float offSeconds, float onSeconds, float volume) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_Configure__SWIG_1(swigCPtr, offSeconds, onSeconds, volume), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Configure(float offSeconds, float onSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_Configure__SWIG_2(swigCPtr, offSeconds, onSeconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Configure(float offSeconds) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_Configure__SWIG_3(swigCPtr, offSeconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Configure() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_Configure__SWIG_4(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three floats come back through the caller's SWIGTYPE_p_float pointer wrappers, and hertz
  /// through a marshalled out int. The caller must supply pointer wrappers that point to writable
  /// floats.
  /// </summary>
  public Result GetConfiguration(SWIGTYPE_p_float offSeconds, SWIGTYPE_p_float onSeconds, SWIGTYPE_p_float volume, out int hertz) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_GetConfiguration(swigCPtr, SWIGTYPE_p_float.getCPtr(offSeconds), SWIGTYPE_p_float.getCPtr(onSeconds), SWIGTYPE_p_float.getCPtr(volume), out hertz), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddWatermarkBeep(CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_AddWatermarkBeep__SWIG_0(swigCPtr, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the raw buffer address straight through. The memory must stay valid and unmoved for the
  /// whole call, and byteCount and frameCount must describe it, since nothing is checked on the
  /// managed side.
  /// </summary>
  public Result AddWatermarkBeep(global::System.IntPtr bytes, int byteCount, long frameCount) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWatermarker_AddWatermarkBeep__SWIG_1(swigCPtr, bytes, byteCount, frameCount), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetAudioWatermarker_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetAudioWatermarker_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides System.Object.GetHashCode. Dictionaries and
  /// calls through an object-typed reference use the managed default, not this native value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetAudioWatermarker_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetHashCode, this hides System.Object.ToString rather than overriding it. It returns an
  /// owned CString, or null when native code returns a null pointer.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetAudioWatermarker_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native object's reference count, which GetReferences reports.
  /// They are separate from swigCMemOwn, which only decides whether Dispose deletes the object.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAssetAudioWatermarker_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetAudioWatermarker_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetAudioWatermarker_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
namespace Obratia.Dib {
public class CAssetAudioWriter : CObject, global::System.IDisposable {
  /// <summary>
  /// Native writer handle; it follows the same ownership and disposal rules as the watermarker
  /// above.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native writer pointer; with cMemoryOwn true, Dispose or the finalizer
  /// deletes it.
  /// </summary>
  public CAssetAudioWriter(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAssetAudioWriter obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAssetAudioWriter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked, ownership-checked delete with the same once-only guarantee as the watermarker's
  /// Dispose.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetAudioWriter(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CAssetAudioWriter_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CAssetAudioWriter dibObject) {
  }

  /// <summary>
  /// Acquires a native reference on the source object, then wraps its CObject interface pointer as
  /// an owning writer.
  /// </summary>
  public static CAssetAudioWriter Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CAssetAudioWriter newObject = new CAssetAudioWriter(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref newObject);
      return newObject;
    }
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Builds a native writer for the given output properties and rethrows any native construction
  /// error after the wrapper is created.
  /// </summary>
  public CAssetAudioWriter(CAudioProperties outputProperties) : this(ModulePINVOKE.new_CAssetAudioWriter(CAudioProperties.getCPtr(outputProperties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every call wraps a new owning CAudioProperties around the returned pointer, so each returned
  /// object needs its own Dispose. A null pointer yields null.
  /// </summary>
  public virtual CAudioProperties GetOutputProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetAudioWriter_GetOutputProperties(swigCPtr);
    CAudioProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, this wraps the list without an AutoUpcast step; a null native
  /// pointer gives null.
  /// </summary>
  public virtual CFourList GetFormats() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetAudioWriter_GetFormats(swigCPtr);
    CFourList ret = (cPtr == global::System.IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a format value as a plain uint. The Result reports whether native code accepted it; no
  /// exception is thrown for a rejected format unless one is pending.
  /// </summary>
  public virtual Result SetFormat(uint format) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWriter_SetFormat(swigCPtr, format), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Begin and End each return an owned Result, and neither throws on a failure code. Callers have
  /// to inspect the Result themselves.
  /// </summary>
  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWriter_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWriter_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as GetOutputProperties: a new owning wrapper per call, or null.
  /// </summary>
  public virtual CAudioProperties GetInputProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetAudioWriter_GetInputProperties(swigCPtr);
    CAudioProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReady() {
    bool ret = ModulePINVOKE.CAssetAudioWriter_IsReady(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null sample reaches native code as a null pointer, via CAudioSample.getCPtr.
  /// </summary>
  public virtual Result WriteSample(CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CAssetAudioWriter_WriteSample(swigCPtr, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned container writer as owning; null when none is returned.
  /// </summary>
  public CContainerWriter GetContainerWriter() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetAudioWriter_GetContainerWriter(swigCPtr);
    CContainerWriter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CContainerWriter(cPtr, true);
    CContainerWriter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetBytesWritten() {
    long ret = ModulePINVOKE.CAssetAudioWriter_GetBytesWritten(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the container writer and index to native code and returns nothing, so only a pending
  /// native exception signals failure.
  /// </summary>
  public void SetContainer(CContainerWriter containerWriter, int index) {
    ModulePINVOKE.CAssetAudioWriter_SetContainer(swigCPtr, CContainerWriter.getCPtr(containerWriter), index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAssetAudioWriter_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAssetAudioWriter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides System.Object.GetHashCode instead of overriding it, exactly as in the watermarker.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAssetAudioWriter_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned CString or null; it hides System.Object.ToString rather than overriding it.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetAudioWriter_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native reference counting, independent of the managed ownership flag.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAssetAudioWriter_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAssetAudioWriter_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAssetAudioWriter_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
namespace Obratia.Dib {
public class CAssetCaptionIndexer : CAssetSubtitleReader {
  /// <summary>
  /// Pointer to the caption-indexer view of the native object. The base class keeps its own upcast
  /// pointer to the same object.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// SWIGUpcast converts the pointer to the base reader's type before the base constructor stores
  /// it. This class keeps the original pointer for its own native calls, and both share one
  /// ownership flag.
  /// </summary>
  public CAssetCaptionIndexer(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetCaptionIndexer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAssetCaptionIndexer obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the most-derived native destructor first, then lets the base clear its own
  /// handle. swigCMemOwn is inherited, so clearing it here is also the flag base.Dispose reads.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetCaptionIndexer(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetCaptionIndexer dibObject) {
  }

  /// <summary>
  /// Acquires a native reference on the source object, then adopts its CObject interface pointer as
  /// an owning caption indexer.
  /// </summary>
  public static CAssetCaptionIndexer Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CAssetCaptionIndexer newObject = new CAssetCaptionIndexer(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref newObject);
      return newObject;
    }
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates the native indexer for the given reader and index and owns it. A pending native error
  /// is rethrown after construction.
  /// </summary>
  public CAssetCaptionIndexer(CAssetReader2 reader, int index) : this(ModulePINVOKE.new_CAssetCaptionIndexer(CAssetReader2.getCPtr(reader), index), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every call wraps a new owning CSubtitleProperties, or returns null for a null pointer.
  /// </summary>
  public override CSubtitleProperties GetProperties() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetCaptionIndexer_GetProperties(swigCPtr);
    CSubtitleProperties ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOutputFormat() {
    uint ret = ModulePINVOKE.CAssetCaptionIndexer_GetOutputFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOutputFormat(uint format) {
    ModulePINVOKE.CAssetCaptionIndexer_SetOutputFormat(swigCPtr, format);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The time scale, duration and current time come straight from native code as longs, with no
  /// conversion on the managed side.
  /// </summary>
  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAssetCaptionIndexer_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetIndexerCompleted() {
    bool ret = ModulePINVOKE.CAssetCaptionIndexer_GetIndexerCompleted(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetDuration() {
    long ret = ModulePINVOKE.CAssetCaptionIndexer_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTime() {
    long ret = ModulePINVOKE.CAssetCaptionIndexer_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Begin() {
    Result ret = new Result(ModulePINVOKE.CAssetCaptionIndexer_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result End() {
    Result ret = new Result(ModulePINVOKE.CAssetCaptionIndexer_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool return is native code's answer; a false does not throw.
  /// </summary>
  public override bool SeekTmp(long time) {
    bool ret = ModulePINVOKE.CAssetCaptionIndexer_SeekTmp(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned sample wrapper, or null when native code hands back a null pointer.
  /// </summary>
  public override CSubtitleSample ReadSample() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAssetCaptionIndexer_ReadSample__SWIG_0(swigCPtr);
    CSubtitleSample ret = (cPtr == global::System.IntPtr.Zero) ? null : new CSubtitleSample(cPtr, true);
    CSubtitleSample.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports failure through the Result instead of a null return. The sample comes back as an owned
  /// wrapper, or null when none was written.
  /// </summary>
  public Result ReadSample(out CSubtitleSample sample) {
    // Eight bytes of unmanaged memory serve as the slot native code writes the sample pointer
    // into. That is enough for a pointer on both 32-bit and 64-bit processes.
    global::System.IntPtr ptrTosample = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef swigCInputptrTosample = new global::System.Runtime.InteropServices.HandleRef(ptrTosample, ptrTosample);
    // Zeroing the slot first means that if native code writes nothing, the finally block reads
    // zero and sets sample to null.
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(ptrTosample, global::System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CAssetCaptionIndexer_ReadSample__SWIG_1_0(swigCPtr, swigCInputptrTosample), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // This runs in finally, so the slot is freed and sample is assigned even when a pending
      // exception is rethrown. That keeps the out parameter assigned on every path.
      global::System.IntPtr cPtrTosample = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(ptrTosample);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrTosample);
      if (cPtrTosample == global::System.IntPtr.Zero) {
        sample = null;
      } else {
        sample = new CSubtitleSample(cPtrTosample, true);
        CSubtitleSample.AutoUpcast(ref sample);
      }
    }
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CAssetCaptionIndexer_Type_get();
}
}
namespace Obratia.Dib {
public class CAssetMediaReader : CProperties {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Passes the upcast pointer to CProperties and keeps the original pointer here; ownership is
  /// shared through the inherited flag.
  /// </summary>
  public CAssetMediaReader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAssetMediaReader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAssetMediaReader obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the CAssetMediaReader destructor, clears the inherited ownership flag, then
  /// lets CProperties clear its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAssetMediaReader(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CAssetMediaReader dibObject) {
  }

  /// <summary>
  /// Acquires a native reference on the source object, then adopts its CObject interface pointer as
  /// an owning media reader.
  /// </summary>
  public static CAssetMediaReader Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      dibObject.Acquire();
      CAssetMediaReader newObject = new CAssetMediaReader(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref newObject);
      return newObject;
    }
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Creates a native media reader of the given type code, owns it, and rethrows any pending native
  /// error.
  /// </summary>
  public CAssetMediaReader(uint type) : this(ModulePINVOKE.new_CAssetMediaReader(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
