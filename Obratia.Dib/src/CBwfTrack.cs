/*
 * Wraps a native track record so managed code can read its channel and interleave indexes and its
 * name and function text. It keeps a HandleRef to the native object and an ownership flag
 * consulted by Dispose and the finalizer, and checks for a pending exception after each native
 * call. Instances come from Create with an XML element, from the parameterless constructor, or
 * from Upcast over another CObject.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfTrack : CObject, IDisposable {
  /// <summary>
  /// Stays a HandleRef so the wrapper outlives each native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wrapping the same pointer twice with ownership true makes two wrappers that each delete it.
  /// </summary>
  public CBwfTrack(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfTrack obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfTrack() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Owning wrapper: flag cleared, native delete, handle zeroed; non-owning wrapper: handle
      // zeroed only.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfTrack(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject. GetInterfaceCPtr() {
    // The interface pointer returned here is what Upcast methods wrap when given this object as a
    // CObject.
    return new HandleRef(this, ModulePINVOKE.CBwfTrack_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

public static void AutoUpcast(ref CBwfTrack dibObject) {
}

public static CBwfTrack Upcast(CObject dibObject) {
  if (dibObject == null)
    return null;
  // A null source returns null with no native call; otherwise Acquire runs on the source before
  // the new owning wrapper is made.
  dibObject.Acquire();
  CBwfTrack ret = new CBwfTrack(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref ret);
  return ret;
}

public Object DebugProperties {
  get { return Module.DebugProperties.Create(this); }
}


  public static CBwfTrack Create(CXmlElement element) {
    IntPtr cPtr = ModulePINVOKE.CBwfTrack_Create(CXmlElement.getCPtr(element));
    // A zero pointer gives null, but a pending native exception still takes precedence over
    // returning it.
    CBwfTrack ret = (cPtr == IntPtr.Zero) ? null : new CBwfTrack(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CBwfTrack() : this(ModulePINVOKE.new_CBwfTrack(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChannelIndex() {
    // Both index getters return plain ints straight from native, with no range check here.
    int ret = ModulePINVOKE.CBwfTrack_GetChannelIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetInterleaveIndex() {
    int ret = ModulePINVOKE.CBwfTrack_GetInterleaveIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetTrackName() {
    IntPtr cPtr = ModulePINVOKE.CBwfTrack_GetTrackName(swigCPtr);
    // Null for a zero pointer, else an owning CString; GetTrackFunction behaves the same.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetTrackFunction() {
    IntPtr cPtr = ModulePINVOKE.CBwfTrack_GetTrackFunction(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfTrack_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfTrack_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from native, not from the managed object's identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfTrack_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CBwfTrack_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CBwfTrack_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Dispose does not call Release; pairing it with Acquire is up to the caller.
  /// </summary>
  public void Release() {
    ModulePINVOKE.CBwfTrack_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfTrack_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
