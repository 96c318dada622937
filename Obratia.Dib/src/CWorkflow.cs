/*
 * Wraps a native workflow object behind a managed class: each method passes the stored native
 * handle to a ModulePINVOKE entry point, then rethrows any exception the native side left pending.
 * A workflow is built from a CTopology, driven through Begin, Stop and End, and polled for
 * progress, timing, end of stream and a final Result. Disposal or finalization deletes the native
 * object only when this wrapper owns it. Upcast re-wraps another CObject's interface pointer as a
 * CWorkflow.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CWorkflow : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable during each native
  /// call; set to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native object; it is cleared before the
  /// delete, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CWorkflow(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CWorkflow obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
    // managed NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CWorkflow() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on the instance. After the first call the handle is zero, so a second
  /// Dispose does nothing, and a wrapper that does not own the object only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CWorkflow(swigCPtr); 
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CWorkflow_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CWorkflow dibObject) {

  }

  /// <summary>
  /// Returns null for null. Acquire is called on the source before a new wrapper is made that owns
  /// the same native interface pointer and deletes it when disposed.
  /// </summary>
  public static CWorkflow Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    
    
    CWorkflow ret_val = new CWorkflow(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret_val);
    return ret_val;
  }

  public object DebugProperties
  {
	  get {	
    	return Module.DebugProperties.Create(this);
	  }
  }
  

  /// <summary>
  /// A null topology is passed as a zero handle. A native failure is thrown here as the pending
  /// exception, after the chained constructor has already stored the returned pointer as owned.
  /// </summary>
  public CWorkflow(CTopology topology) : this(ModulePINVOKE.new_CWorkflow(CTopology.getCPtr(topology)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Begin() {
    ModulePINVOKE.CWorkflow_Begin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Stop() {
    ModulePINVOKE.CWorkflow_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void End() {
    ModulePINVOKE.CWorkflow_End(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTopology GetTopology() {
    IntPtr cPtr = ModulePINVOKE.CWorkflow_GetTopology(swigCPtr);
    // A zero native pointer yields null; otherwise the returned wrapper owns the topology object.
    CTopology ret = (cPtr == IntPtr.Zero) ? null : new CTopology(cPtr, true);
	CTopology.AutoUpcast(ref ret);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetProgress() {
    float ret = ModulePINVOKE.CWorkflow_GetProgress(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetTime() {
    float ret = ModulePINVOKE.CWorkflow_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetDuration() {
    float ret = ModulePINVOKE.CWorkflow_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetHeartbeat() {
    float ret = ModulePINVOKE.CWorkflow_GetHeartbeat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEndOfStream() {
    bool ret = ModulePINVOKE.CWorkflow_IsEndOfStream(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool WaitForCompletion(int timeout) {
    bool ret = ModulePINVOKE.CWorkflow_WaitForCompletion(swigCPtr, timeout);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetResult() {
    // Unlike GetTopology, the returned pointer is wrapped without a zero check.
    Result ret = new Result(ModulePINVOKE.CWorkflow_GetResult(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CWorkflow_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CWorkflow_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides Object.GetHashCode: callers holding the
  /// instance as object get the managed hash, not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CWorkflow_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides Object.ToString and returns a CString, which is null when the native side
  /// returns zero.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CWorkflow_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
	CString.AutoUpcast(ref ret);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CWorkflow_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CWorkflow_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CWorkflow_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized; pass it to IsType to test for
  /// this kind.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CWorkflow_Type_get();
}

}
