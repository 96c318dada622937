/*
 * Wraps a native object behind a handle so managed code can read and set its mob ID and file path,
 * query its type and hash, and manage its reference count. Each member passes the stored handle to
 * ModulePINVOKE and then rethrows any exception the native side left pending, so native errors
 * surface as managed exceptions right after the call. The ownership flag decides whether disposal
 * deletes the native object.
 */
namespace Obratia.Dib {

public class CFileMobReader : CObject, System.IDisposable {
  /// <summary>
  /// Native handle; HandleRef keeps this wrapper reachable during native calls, and Dispose resets
  /// it to zero.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper is responsible for deleting the native object.
  /// </summary>
  protected bool swigCMemOwn;
  public CFileMobReader(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so setters given null pass a null pointer instead of
  /// throwing.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CFileMobReader obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CFileMobReader() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit Dispose from running this block at the same time.
  /// Clearing the flag before the delete and zeroing the handle afterwards make any later call a
  /// no-op, so the native object is deleted at most once; a non-owning wrapper only drops its
  /// handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CFileMobReader(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CFileMobReader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CFileMobReader dibObject) {
  }

  /// <summary>
  /// Returns null for null input; otherwise calls Acquire on the source first, then wraps the
  /// pointer from its GetInterfaceCPtr in a new wrapper marked as owner, so disposing the result
  /// deletes through that pointer.
  /// </summary>
  public static CFileMobReader Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CFileMobReader obj = new CFileMobReader(((CObject)dibObject).GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref obj);
    return obj;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public aafMobIDReader mobID {
    set {
      // A null value reaches native code as a zero pointer through getCPtr.
      ModulePINVOKE.CFileMobReader_mobID_set(swigCPtr, aafMobIDReader.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CFileMobReader_mobID_get(swigCPtr);
      // The result is created with ownership false, so disposing it never deletes the native mob
      // ID; a zero pointer yields null.
      aafMobIDReader ret = (cPtr == global::System.IntPtr.Zero) ? null : new aafMobIDReader(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CString filePath {
    set {
      ModulePINVOKE.CFileMobReader_filePath_set(swigCPtr, CString.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CFileMobReader_filePath_get(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, false);      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The wrapper is built and takes ownership before the pending-exception check, so a throw here
  /// happens after the native object was already created.
  /// </summary>
  public CFileMobReader() : this(ModulePINVOKE.new_CFileMobReader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CFileMobReader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CFileMobReader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CFileMobReader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CFileMobReader_ToString(swigCPtr);
    // Unlike the property getters, this result is created as owner, so disposing it deletes the
    // native string.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native reference count that GetReferences reports.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CFileMobReader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CFileMobReader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CFileMobReader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
