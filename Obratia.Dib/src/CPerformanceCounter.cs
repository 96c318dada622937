/*
 * Wraps a native performance-counter object behind a managed handle. The pointer and an ownership
 * flag, both set at construction, decide whether Dispose or the finalizer calls the native delete.
 * Instances come from the two Create overloads, from Upcast on another CObject, or from a raw
 * pointer. Initialize and GetNextSample then run against that handle and return new owning
 * wrappers for their results, while a group of static string properties reads values straight from
 * native code. Every native call is followed by a check of SWIGPendingException, so an error
 * raised in native code surfaces as a managed exception right after that call.
 */
namespace Obratia.Dib {
public class CPerformanceCounter : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable for the length
  /// of each interop call. It is replaced by a zero handle on disposal, and that zero handle is
  /// what turns later Dispose calls into no-ops.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must call the native delete. It is cleared before that call, so the
  /// delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer without checking it; a zero pointer gives a wrapper whose
  /// Dispose does nothing. Pass true for cMemoryOwn only when no other wrapper will delete the same
  /// pointer.
  /// </summary>
  public CPerformanceCounter(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CPerformanceCounter obj) {
    // A null wrapper maps to a zero handle, so passing null where native code expects this type
    // sends a null pointer.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization; it takes the
  /// same path with disposing set to false.
  /// </summary>
  ~CPerformanceCounter() {
    Dispose(false);
  }

  public virtual void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not read, so explicit and finalizer disposal behave alike. The lock
  /// serialises concurrent calls, and the zero-handle check makes a repeat call skip everything:
  /// calling Dispose twice on an owning wrapper deletes the native object once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPerformanceCounter(swigCPtr);
        }
        // The handle is cleared whether or not this wrapper owned the pointer, so later calls
        // through a disposed wrapper pass a zero pointer.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for the pointer to use when this object is viewed as CObject. The raw
    // Handle is passed, and the result is wrapped with this object so the wrapper stays reachable
    // while the returned handle is in use.
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounter_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// The body is empty, so the reference comes back unchanged; Create, Upcast and the inventory's
  /// CreateInstance still call it after building a wrapper.
  /// </summary>
  public static void AutoUpcast(ref global::Obratia.Dib.CPerformanceCounter dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it acquires the source first and then builds an owning
  /// wrapper over the source's CObject interface pointer, so the new wrapper's later delete is
  /// paired with this acquisition rather than with one the source already held.
  /// </summary>
  public static CPerformanceCounter Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CPerformanceCounter subclass = new CPerformanceCounter(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref subclass);
    return subclass;
  }

    public object DebugProperties {
        // Builds a new object from this wrapper on every get, with nothing cached.
        get { return Module.DebugProperties.Create(this); }
    }

    /// <summary>
    /// Nvidia and each static string property below share one shape: read the string from native
    /// code on every get, with no caching, and rethrow any pending native error before returning.
    /// </summary>
    public static string Nvidia {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_Nvidia_get();
      // When native code recorded an error during the call, the exception is thrown here, so the
      // caller never receives ret.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string Aja {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_Aja_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string GPUMemoryUsage {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_GPUMemoryUsage_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string GPUMemoryTotal {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_GPUMemoryTotal_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string GPUComputeUtilization {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_GPUComputeUtilization_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string GPUEncoderUtilization {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_GPUEncoderUtilization_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string GPUDecoderUtilization {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_GPUDecoderUtilization_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DeviceCount {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_DeviceCount_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string GPU10bitHEVCEncodeCapability {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_GPU10bitHEVCEncodeCapability_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string M31DeviceCount {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_M31DeviceCount_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string M31ChannelsInUse {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_M31ChannelsInUse_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string M31WorkMode {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_M31WorkMode_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string M31MainState {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_M31MainState_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string M31FunkyChannels {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_M31FunkyChannels_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string M31CodecReset {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_M31CodecReset_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FirmwareVersion {
    get {
      string ret = ModulePINVOKE.CPerformanceCounter_FirmwareVersion_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Asks native code to build a counter from the three strings and a device id. A zero pointer
  /// comes back as null; any other pointer is wrapped with ownership, so disposing the result
  /// deletes the native counter.
  /// </summary>
  public static CPerformanceCounter Create(CString category, CString counter, CString instance, uint deviceId) {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounter_Create__SWIG_0(CString.getCPtr(category), CString.getCPtr(counter), CString.getCPtr(instance), deviceId);
    CPerformanceCounter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPerformanceCounter(cPtr, true);
    AutoUpcast(ref ret);
    // The wrapper is built before this check, so if an error is pending the call still throws and
    // the caller never receives ret.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same path as the four-argument overload, but no device id is passed to the native overload.
  /// </summary>
  public static CPerformanceCounter Create(CString category, CString counter, CString instance) {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounter_Create__SWIG_1(CString.getCPtr(category), CString.getCPtr(counter), CString.getCPtr(instance));
    CPerformanceCounter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPerformanceCounter(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runs native set-up on this existing counter. The returned Result is wrapped as owned, so the
  /// caller disposes it.
  /// </summary>
  public virtual Result Initialize(CString category, CString counter, CString instance, uint deviceId) {
    Result ret = new Result(ModulePINVOKE.CPerformanceCounter_Initialize(swigCPtr, CString.getCPtr(category), CString.getCPtr(counter), CString.getCPtr(instance), deviceId), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning CVariant, or null when native code hands back no sample
  /// pointer.
  /// </summary>
  public virtual CVariant GetNextSample() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounter_GetNextSample(swigCPtr);
    global::Obratia.Dib.CVariant ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.CVariant(cPtr, true);
    global::Obratia.Dib.CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the type code from the native object; IsType below takes a caller-supplied code and lets
  /// native code decide the match.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPerformanceCounter_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPerformanceCounter_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides Object.GetHashCode; calls through an
  /// object-typed reference, such as dictionary lookups, still use the runtime's own hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPerformanceCounter_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString, not a string. Because it hides Object.ToString instead of overriding it,
  /// string interpolation and object-typed calls still get the runtime default.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounter_ToString(swigCPtr);
    global::Obratia.Dib.CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.CString(cPtr, true);
    global::Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object and leave swigCPtr
  /// and swigCMemOwn untouched, so they run separately from the managed Dispose path; Upcast calls
  /// Acquire on its source.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPerformanceCounter_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPerformanceCounter_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CPerformanceCounter_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
