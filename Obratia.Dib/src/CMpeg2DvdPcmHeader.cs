/*
 * Wraps a native DVD PCM header object behind a managed class, forwarding every property get and
 * set, Read, Write and reference-count call through ModulePINVOKE on the stored native pointer.
 * The pointer and an ownership flag are set once at construction. Dispose or the finalizer deletes
 * the native object only when that flag is set, then zeroes the pointer. After each native call
 * the wrapper checks SWIGPendingException and rethrows any exception the native side recorded, so
 * errors surface in managed code right after the call that raised them. Upcast reinterprets a
 * CObject as this type, taking a native reference on it first.
 */
namespace Obratia.Dib {

public class CMpeg2DvdPcmHeader : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable for the length of each
  /// native call that receives it; it becomes the zero handle once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; it is cleared just
  /// before the native delete.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2DvdPcmHeader(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null rather than throwing, so a null header passed to the copy
  /// constructor reaches native code as a zero pointer.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2DvdPcmHeader obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: still deletes an owned native object if Dispose was never called.
  /// </summary>
  ~CMpeg2DvdPcmHeader() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released by Dispose(true), so the finalizer has nothing left to
    // do and is suppressed.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps Dispose and the finalizer, or two threads, from both deleting, and the
    // zero-handle check makes a repeated call do nothing.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so any later call inside this lock sees the
          // object as not owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdPcmHeader(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      }
  }

  /// <summary>
  /// Explicit CObject implementation: asks the native side for this object's CObject interface
  /// pointer, which Upcast on other types then wraps.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2DvdPcmHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2DvdPcmHeader dibObject) {
  }

  /// <summary>
  /// Null gives null. Otherwise Acquire adds a reference on the source before its interface pointer
  /// is wrapped with cMemoryOwn true, so the returned wrapper holds its own claim apart from the
  /// source, and disposing it runs the native delete for that wrapper only.
  /// </summary>
  public static CMpeg2DvdPcmHeader Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2DvdPcmHeader retObject = new CMpeg2DvdPcmHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retObject);
    return retObject;
  }

  public object DebugProperties {
    // A new debug view is built on every read of this property.
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates a new native header owned by this wrapper; the check after the chained constructor
  /// turns a native construction error into a thrown exception.
  /// </summary>
  public CMpeg2DvdPcmHeader() : this(ModulePINVOKE.new_CMpeg2DvdPcmHeader__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works like the default constructor but passes the extension pointer through unchanged.
  /// </summary>
  public CMpeg2DvdPcmHeader(global::System.IntPtr extension) : this(ModulePINVOKE.new_CMpeg2DvdPcmHeader__SWIG_1(extension), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies another header on the native side; a null header reaches the native copy as a zero
  /// pointer via getCPtr.
  /// </summary>
  public CMpeg2DvdPcmHeader(CMpeg2DvdPcmHeader header) : this(ModulePINVOKE.new_CMpeg2DvdPcmHeader__SWIG_2(CMpeg2DvdPcmHeader.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetFrameNumber() {
    byte ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetFrameNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameNumber(int value) {
    ModulePINVOKE.CMpeg2DvdPcmHeader_SetFrameNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBitsPerSample() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetBitsPerSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetBitsPerSample, SetSampleRate and SetChannels return a Result wrapping an owned native
  /// status object; only a pending native exception is turned into a throw here.
  /// </summary>
  public Result SetBitsPerSample(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmHeader_SetBitsPerSample(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSampleRate(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmHeader_SetSampleRate(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannels(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmHeader_SetChannels(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetSamplesPerFrame and GetBytesPerFrame have no matching setters in this class.
  /// </summary>
  public int GetSamplesPerFrame() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetSamplesPerFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBytesPerFrame() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetBytesPerFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write hand the native pointer of the reader or writer to the native header and return
  /// its Result, which this wrapper owns.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvdPcmHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvdPcmHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash and the string both come from the native object, not from the managed wrapper's
  /// identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code yields null; otherwise the returned CString owns its native
  /// string.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2DvdPcmHeader_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object; Upcast calls Acquire
  /// on its source before wrapping it.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2DvdPcmHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvdPcmHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvdPcmHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
