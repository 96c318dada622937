/*
 * Wraps a native program stream object, giving managed code its reference counting (Acquire,
 * Release, GetReferences), type checks and a static LoopbackTest over two CStream objects. The
 * constructor with no arguments creates a new owned native instance. The pointer constructor
 * adopts an existing one and deletes it on Dispose only when cMemoryOwn is true. Every forwarding
 * method checks for an exception left pending by the native call and rethrows it.
 */
namespace Obratia.Dib {

public class CMpeg2ProgramStream : CObject, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set from cMemoryOwn; when it is false, disposing drops the handle without deleting the native
  /// stream.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2ProgramStream(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2ProgramStream obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2ProgramStream() {
    Dispose(false);
  }

  
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, a non-zero handle is deleted at most once, because swigCMemOwn is cleared
  /// first and the handle is zeroed afterwards. Calls after that find a zero handle and return.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2ProgramStream(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
      return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2ProgramStream_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2ProgramStream dibObject) {
    dibObject = dibObject;
  }

  /// <summary>
  /// The object is acquired before being wrapped as owned, since the returned wrapper will delete
  /// its pointer on Dispose. A null argument returns null.
  /// </summary>
  public static new CMpeg2ProgramStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    global::System.IntPtr pointer = dibObject.GetInterfaceCPtr().Handle;
    CMpeg2ProgramStream retVal = new CMpeg2ProgramStream(pointer, true);
    AutoUpcast (ref retVal);
    return retVal;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create (this); } }

  public static Result LoopbackTest(CStream read, CStream write) {
    // Null streams become zero handles through getCPtr, and the native result is wrapped as an
    // owned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2ProgramStream_LoopbackTest(CStream.getCPtr(read), CStream.getCPtr(write)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2ProgramStream_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2ProgramStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2ProgramStream_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native yields null instead of a CString. This method hides rather than
  /// overrides object.ToString, so calls made through an object reference do not reach it.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg2ProgramStream_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2ProgramStream_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2ProgramStream_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2ProgramStream_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates the native stream and takes ownership of it, so Dispose or the finalizer deletes it.
  /// </summary>
  public CMpeg2ProgramStream() : this(ModulePINVOKE.new_CMpeg2ProgramStream(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
