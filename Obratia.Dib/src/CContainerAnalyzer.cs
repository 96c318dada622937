/*
 * Wraps a native analyzer built for a container reader and a uint type. It takes video samples and
 * indexed audio samples and reports whether it is complete. Create is a static factory that
 * returns null when the native side gives no object; otherwise the caller owns the result and
 * disposes it. Begin, the Analyze calls, IsComplete and End go straight to native code. The
 * wrapper enforces no order among them and keeps no state besides the handle and the ownership
 * flag.
 */
namespace Obratia.Dib
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

public class CContainerAnalyzer : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument. Create and Upcast both pass true, so the wrappers they
  /// return delete the native object when disposed.
  /// </summary>
  protected bool swigCMemOwn;

  public CContainerAnalyzer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerAnalyzer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CContainerAnalyzer() {
    Dispose(disposing: false);
  }

  public void Dispose() {
    Dispose(disposing: true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A second run, from the finalizer or another Dispose, finds a zero handle and does nothing. The
  /// flag is cleared before the delete, so the native object is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerAnalyzer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CContainerAnalyzer_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CContainerAnalyzer dibObject) {
  }

  /// <summary>
  /// Wraps any CObject's interface pointer as an analyzer after one Acquire on the source. No
  /// managed type check is made, so the caller must know the object is an analyzer, for example by
  /// checking IsType first.
  /// </summary>
  public static CContainerAnalyzer Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CContainerAnalyzer ret = new CContainerAnalyzer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// A null reader is passed as a zero handle. The result is an owning wrapper or null, and
  /// AutoUpcast leaves it unchanged.
  /// </summary>
  public static CContainerAnalyzer Create(CContainerReader reader, uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainerAnalyzer_Create(CContainerReader.getCPtr(reader), type);
    CContainerAnalyzer ret = (cPtr == IntPtr.Zero) ? null : new CContainerAnalyzer(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Begin() {
    Result ret = new Result(ModulePINVOKE.CContainerAnalyzer_Begin(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Video samples take no index, while audio samples are addressed by an index. Each call returns
  /// the native status as an owning Result.
  /// </summary>
  public virtual Result AnalyzeVideoSample(CVideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerAnalyzer_AnalyzeVideoSample(swigCPtr, CVideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result AnalyzeAudioSample(int index, CAudioSample sample) {
    Result ret = new Result(ModulePINVOKE.CContainerAnalyzer_AnalyzeAudioSample(swigCPtr, index, CAudioSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native completion flag as is; nothing on the managed side tracks progress.
  /// </summary>
  public virtual bool IsComplete() {
    bool ret = ModulePINVOKE.CContainerAnalyzer_IsComplete(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result End() {
    Result ret = new Result(ModulePINVOKE.CContainerAnalyzer_End(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContainerAnalyzer_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainerAnalyzer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.GetHashCode rather than overriding it. The same holds for ToString, which returns
  /// a CString or null.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContainerAnalyzer_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContainerAnalyzer_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences affect only the native object and leave swigCMemOwn and the
  /// handle untouched.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CContainerAnalyzer_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContainerAnalyzer_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CContainerAnalyzer_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
