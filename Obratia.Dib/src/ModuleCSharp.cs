/*
 * Wraps three native objects, an ADTS header, an ADTS sample and an ADTS stream, so managed code
 * can drive them through the ModulePINVOKE entry points. Each wrapper holds a HandleRef to its
 * native pointer and a flag saying whether it owns that object. An owning wrapper deletes the
 * native object once, on Dispose or finalization, and then clears its handle. Most native calls
 * are followed by a check of the pending-exception slot, so an error recorded on the native side
 * is thrown as a managed exception once the call returns. The sample and stream wrappers pass an
 * upcast pointer to their base wrapper and keep the original pointer for their own calls.
 */
namespace Obratia.Dib {

  /// <summary>
  /// Header wrapper: static overloads read fields through a raw pointer, instance methods read and
  /// change the wrapped native header, and Read and Write move it through binary reader and writer
  /// objects.
  /// </summary>
  public  class CMpeg2AacAdtsHeader : CObject, global::System.IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable during each native call that receives it, so the
  /// finalizer cannot delete the native object while that call is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before the delete so
  /// that a second Dispose cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;
  
    /// <summary>
    /// Wraps an existing native pointer; cMemoryOwn decides whether disposing this wrapper deletes
    /// that native object.
    /// </summary>
    public CMpeg2AacAdtsHeader(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
    /// <summary>
    /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than the
    /// call throwing in managed code.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AacAdtsHeader obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: passes false, and does the same native cleanup as an explicit Dispose.
  /// </summary>
  ~CMpeg2AacAdtsHeader() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize follows the cleanup so that the finalizer does not run a second, redundant
  /// Dispose.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes a concurrent Dispose and finalizer, or two Dispose calls, do the check and
    // the delete one at a time.
    lock(this) {
      // A zero handle means the wrapper is already disposed or never wrapped anything, so the
      // whole block is skipped and Dispose can be repeated safely.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // A non-owning wrapper only forgets its pointer; the native object stays alive for whoever
        // owns it.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AacAdtsHeader(swigCPtr);
        }
        // The handle is zeroed whether or not a delete ran, so any later call through this wrapper
        // passes a null pointer.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member that hides from the editor; it asks native code for this object's
  /// CObject interface pointer and wraps it without taking ownership.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2AacAdtsHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2AacAdtsHeader dibObject) {
  }

  /// <summary>
  /// Builds a new owning header wrapper over the CObject interface pointer of any wrapper,
  /// returning null for null input.
  /// </summary>
  public static CMpeg2AacAdtsHeader Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    else {
      // The new wrapper is created as owner and deletes its native object when disposed, so a
      // reference is acquired first; the source wrapper and the new one each then account for one
      // reference.
      dibObject.Acquire();
      CMpeg2AacAdtsHeader dibDerivedObject = new CMpeg2AacAdtsHeader(dibObject.GetInterfaceCPtr().Handle, true);
      CMpeg2AacAdtsHeader.AutoUpcast(ref dibDerivedObject);
      return dibDerivedObject;
    }
  }

  /// <summary>
  /// Returns a debug view built from this wrapper for inspection in a debugger.
  /// </summary>
  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// Static constants are read from native code once, when the type is first initialized; these
  /// reads do not check the pending-exception slot.
  /// </summary>
  public static readonly int HeaderLength = ModulePINVOKE.CMpeg2AacAdtsHeader_HeaderLength_get();
  public static readonly int ProtectionLength = ModulePINVOKE.CMpeg2AacAdtsHeader_ProtectionLength_get();
  public static readonly byte Mpeg4 = ModulePINVOKE.CMpeg2AacAdtsHeader_Mpeg4_get();
  public static readonly byte Mpeg2 = ModulePINVOKE.CMpeg2AacAdtsHeader_Mpeg2_get();
  /// <summary>
  /// Static overloads take a raw native pointer named header rather than a wrapper, so they can be
  /// used on header data without building a CMpeg2AacAdtsHeader.
  /// </summary>
  public static bool HasSyncWord(global::System.IntPtr header) {
    bool ret = ModulePINVOKE.CMpeg2AacAdtsHeader_HasSyncWord(header);
    // The native result is captured first; when an exception is pending it is thrown and that
    // result is discarded.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as HasSyncWord: reads the frame length through the raw pointer, and the pending
  /// check turns a native error into an exception instead of a return value.
  /// </summary>
  public static int GetFrameLength(global::System.IntPtr header) {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetFrameLength__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetMaximumFrameLength(global::System.IntPtr header) {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetMaximumFrameLength(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetVersion(global::System.IntPtr header) {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetVersion__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetLayer(global::System.IntPtr header) {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetLayer__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetProtectionAbsent(global::System.IntPtr header) {
    bool ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetProtectionAbsent__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetProfile(global::System.IntPtr header) {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetProfile__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetSamplingFrequencyIndex(global::System.IntPtr header) {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetSamplingFrequencyIndex__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetSamplingFrequency(global::System.IntPtr header) {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetSamplingFrequency__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetChannelConfiguration(global::System.IntPtr header) {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetChannelConfiguration__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetChannels(global::System.IntPtr header) {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetChannels__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetDataBlockCount(global::System.IntPtr header) {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetDataBlockCount__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetHeaderLength(global::System.IntPtr header) {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetHeaderLength__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native header and owns it; the pending check runs after the chained constructor
  /// has already stored the pointer.
  /// </summary>
  public CMpeg2AacAdtsHeader() : this(ModulePINVOKE.new_CMpeg2AacAdtsHeader__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native header from a raw pointer; the new native object is owned by this wrapper
  /// regardless of who owns the pointed-to data.
  /// </summary>
  public CMpeg2AacAdtsHeader(global::System.IntPtr header) : this(ModulePINVOKE.new_CMpeg2AacAdtsHeader__SWIG_1(header), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: a null header reaches native code as a zero pointer through getCPtr, and the
  /// copy is owned by the new wrapper.
  /// </summary>
  public CMpeg2AacAdtsHeader(CMpeg2AacAdtsHeader header) : this(ModulePINVOKE.new_CMpeg2AacAdtsHeader__SWIG_2(CMpeg2AacAdtsHeader.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Instance getters read from the wrapped native header through the second native overload,
  /// unlike the static raw-pointer versions above.
  /// </summary>
  public byte GetVersion() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetVersion__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result is wrapped with ownership set, so the caller owns it and disposing it deletes the
  /// native result.
  /// </summary>
  public Result SetVersion(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_SetVersion(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLayer() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetLayer__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLayer(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_SetLayer(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetProtectionAbsent() {
    bool ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetProtectionAbsent__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other setters, this one returns no Result, so only a pending native exception can
  /// report a failure.
  /// </summary>
  public void SetProtectionAbsent(bool value) {
    ModulePINVOKE.CMpeg2AacAdtsHeader_SetProtectionAbsent(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetProfile__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProfile(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_SetProfile(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSamplingFrequencyIndex() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetSamplingFrequencyIndex__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSamplingFrequencyIndex(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_SetSamplingFrequencyIndex(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSamplingFrequency() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetSamplingFrequency__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the frequency as an int, where SetSamplingFrequencyIndex takes a byte index; both report
  /// the outcome through an owned Result.
  /// </summary>
  public Result SetSamplingFrequency(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_SetSamplingFrequency(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChannelConfiguration() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetChannelConfiguration__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelConfiguration(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_SetChannelConfiguration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetChannels__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrameLength() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetFrameLength__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHeaderLength() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetHeaderLength__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetBufferFullness() {
    ushort ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetBufferFullness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDataBlockCount() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetDataBlockCount__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pointer is returned bare, with no wrapper and no pending-exception check, so nothing here
  /// frees or validates it.
  /// </summary>
  public global::System.IntPtr GetHeader() {
    global::System.IntPtr ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetHeader(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Fills the header from an audio specific config object; a null config reaches native code as a
  /// zero pointer.
  /// </summary>
  public Result SetHeaderFromConfig(SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig config) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_SetHeaderFromConfig(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads header fields from the reader's current position; the outcome comes back as an owned
  /// Result.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code for this object, which IsType compares against.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2AacAdtsHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null; otherwise the returned CString is owned by the caller.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2AacAdtsHeader_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change the native reference count that GetReferences reports; Upcast
  /// relies on Acquire.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2AacAdtsHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2AacAdtsHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
namespace Obratia.Dib {

  /// <summary>
  /// Sample wrapper holding an ADTS frame and sample bytes; reading, writing and length come from
  /// the native overrides of CMpeg2MediaSample.
  /// </summary>
  public  class CMpeg2AacAdtsSample : CMpeg2MediaSample {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  
    /// <summary>
    /// The base wrapper receives the pointer converted to its own type, and this class keeps the
    /// unconverted pointer for its own native calls.
    /// </summary>
    public CMpeg2AacAdtsSample(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AacAdtsSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AacAdtsSample obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native sample through this class's own entry point before letting the base class
  /// clean up its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is inherited, so clearing it here means a base implementation that
        // checks the same flag will not delete the object a second time.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AacAdtsSample(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs on every call, even when the handle is already zero, so the base wrapper always gets
      // its own cleanup under the same lock.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AacAdtsSample dibObject) {
  }

  /// <summary>
  /// Same pattern as the header Upcast: acquire a reference on the source, then wrap its interface
  /// pointer as an owning sample wrapper.
  /// </summary>
  public static CMpeg2AacAdtsSample Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    else {
      dibObject.Acquire();
      CMpeg2AacAdtsSample dibDerivedObject = new CMpeg2AacAdtsSample(dibObject.GetInterfaceCPtr().Handle, true);
      CMpeg2AacAdtsSample.AutoUpcast(ref dibDerivedObject);
      return dibDerivedObject;
    }
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// Type code for this class, read once from native code; it is a value that IsType can be given.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2AacAdtsSample_Type_get();
  /// <summary>
  /// Constructor overloads build the native sample from a frame, a packet, both, nothing, or
  /// another sample; null arguments reach native code as zero pointers.
  /// </summary>
  public CMpeg2AacAdtsSample(CMpeg2AacAdtsFrame frame) : this(ModulePINVOKE.new_CMpeg2AacAdtsSample__SWIG_0(CMpeg2AacAdtsFrame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacAdtsSample() : this(ModulePINVOKE.new_CMpeg2AacAdtsSample__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacAdtsSample(CMpeg2ElementaryPacket packet, CMpeg2AacAdtsFrame frame) : this(ModulePINVOKE.new_CMpeg2AacAdtsSample__SWIG_2(CMpeg2ElementaryPacket.getCPtr(packet), CMpeg2AacAdtsFrame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacAdtsSample(CMpeg2ElementaryPacket packet) : this(ModulePINVOKE.new_CMpeg2AacAdtsSample__SWIG_3(CMpeg2ElementaryPacket.getCPtr(packet)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2AacAdtsSample(CMpeg2AacAdtsSample sample) : this(ModulePINVOKE.new_CMpeg2AacAdtsSample__SWIG_4(CMpeg2AacAdtsSample.getCPtr(sample)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the caller owns the returned frame wrapper and
  /// must dispose it.
  /// </summary>
  public CMpeg2AacAdtsFrame GetFrame() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2AacAdtsSample_GetFrame(swigCPtr);
    CMpeg2AacAdtsFrame ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2AacAdtsFrame(cPtr, true);
    CMpeg2AacAdtsFrame.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the frame held by the native sample; the outcome comes back as an owned Result.
  /// </summary>
  public Result SetFrame(CMpeg2AacAdtsFrame frame) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_SetFrame(swigCPtr, CMpeg2AacAdtsFrame.getCPtr(frame)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool IsReference() {
    bool ret = ModulePINVOKE.CMpeg2AacAdtsSample_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes a byte array pointer into an out slot, which is then turned into an
  /// owning CByteArray or null.
  /// </summary>
  public Result GetSample(out CByteArray buffer) {
    // Eight bytes of unmanaged memory hold one pointer on both 32-bit and 64-bit processes; this
    // slot is where native code writes the result pointer.
    global::System.IntPtr tempoutbuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef outbuffer = new global::System.Runtime.InteropServices.HandleRef(tempoutbuffer, tempoutbuffer);
    // The slot is zeroed first, so if native code writes nothing the finally block sees zero and
    // sets buffer to null rather than wrapping garbage.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tempoutbuffer, global::System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_GetSample(swigCPtr, outbuffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // This runs in finally, so the slot is always freed and buffer is always assigned, even when
      // a pending exception is thrown above.
      global::System.IntPtr outbufferTempHandle = System.Runtime.InteropServices.Marshal.ReadIntPtr(tempoutbuffer);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tempoutbuffer);
      // A zero pointer gives a null buffer; a non-zero pointer gives a CByteArray that owns the
      // native array and deletes it when disposed.
      if (outbufferTempHandle == global::System.IntPtr.Zero) {
        buffer = null;
      }
      else {
        buffer = new CByteArray(outbufferTempHandle, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Overloads set the sample data from a whole CByteArray, from a CByteArray limited to length
  /// bytes, or from a raw pointer with an explicit length.
  /// </summary>
  public Result SetSample(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_SetSample__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_SetSample__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSample(global::System.IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_SetSample__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the length reported by the native sample, overriding the base media sample version.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsSample_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the sample from the stream; the second overload is given a length as well.
  /// </summary>
  public override Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_Read__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the sample to the stream and returns the native outcome as an owned Result.
  /// </summary>
  public override Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsSample_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
namespace Obratia.Dib {

  /// <summary>
  /// Stream wrapper built from a container type code and optional ADTS properties; it chains
  /// disposal and upcasting to CMpeg2AudioElementaryStream the same way the sample wrapper does.
  /// </summary>
  public  class CMpeg2AacAdtsStream : CMpeg2AudioElementaryStream {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  
    /// <summary>
    /// The base receives the pointer converted to the elementary stream type; this class keeps the
    /// original pointer for its own calls.
    /// </summary>
    public CMpeg2AacAdtsStream(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2AacAdtsStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2AacAdtsStream obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native stream once when owned, zeroes this class's handle, and then always runs
  /// the base cleanup.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AacAdtsStream(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2AacAdtsStream dibObject) {
  }

  public static CMpeg2AacAdtsStream Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    else {
      dibObject.Acquire();
      CMpeg2AacAdtsStream dibDerivedObject = new CMpeg2AacAdtsStream(dibObject.GetInterfaceCPtr().Handle, true);
      CMpeg2AacAdtsStream.AutoUpcast(ref dibDerivedObject);
      return dibDerivedObject;
    }
  }

  public object DebugProperties {
    get {
      return global::Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }
  /// <summary>
  /// Type and StreamType are read once from native code at type initialization and hold no
  /// per-instance state.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2AacAdtsStream_Type_get();
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2AacAdtsStream_StreamType_get();
  /// <summary>
  /// The extension properties are passed by pointer, so a null extension arrives at native code as
  /// zero.
  /// </summary>
  public CMpeg2AacAdtsStream(uint container_type, CMpeg2AdtsProperties extension) : this(ModulePINVOKE.new_CMpeg2AacAdtsStream__SWIG_0(container_type, CMpeg2AdtsProperties.getCPtr(extension)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the stream from only the container type code.
  /// </summary>
  public CMpeg2AacAdtsStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2AacAdtsStream__SWIG_1(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base payload clear with this stream's native version; a native error surfaces
  /// through the pending-exception check.
  /// </summary>
  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2AacAdtsStream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
