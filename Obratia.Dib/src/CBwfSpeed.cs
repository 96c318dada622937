/*
 * Wraps a native record of speed, rate and timecode settings so managed code can read it through
 * ModulePINVOKE. An instance comes from Create with an XML element, from the parameterless
 * constructor, or from Upcast over another CObject. It keeps the native pointer plus an ownership
 * flag that Dispose and the finalizer consult. Each accessor from GetNote on makes one native call
 * and then rethrows any exception the native side left pending. String, rational and timecode
 * results arrive as new owning wrappers the caller should dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfSpeed : CObject, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each P/Invoke call using it returns, so the
  /// finalizer cannot delete the native object mid-call; a zero handle marks a disposed wrapper.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native object; when false it only drops the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  public CBwfSpeed(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfSpeed obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // caller hitting a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfSpeed() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Trace: the first Dispose on an owning wrapper clears the flag, deletes, then zeroes the
      // handle; a second call sees the zero handle and does nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfSpeed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject. GetInterfaceCPtr() {
    // Sends the raw handle rather than the HandleRef, then pairs the returned interface pointer
    // with this wrapper.
    return new HandleRef(this, ModulePINVOKE.CBwfSpeed_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

/// <summary>
/// Empty body: the reference passed in comes back unchanged.
/// </summary>
public static void AutoUpcast(ref CBwfSpeed dibObject) {
}

public static CBwfSpeed Upcast(CObject dibObject) {
  if (dibObject == null)
    return null;
  // Acquire runs on the source before a second owning wrapper is built over the same interface
  // pointer, since the new wrapper will delete it on its own disposal, apart from the source.
  dibObject.Acquire();
  CBwfSpeed ret = new CBwfSpeed(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref ret);
  return ret;
}

public Object DebugProperties {
  // Builds a new debug object on each read.
  get { return Module.DebugProperties.Create(this); }
}


  public static CBwfSpeed Create(CXmlElement element) {
    IntPtr cPtr = ModulePINVOKE.CBwfSpeed_Create(CXmlElement.getCPtr(element));
    // A zero pointer from native gives null, but the pending check below still runs and may throw
    // instead.
    CBwfSpeed ret = (cPtr == IntPtr.Zero) ? null : new CBwfSpeed(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The chained constructor stores the new native pointer with ownership before the pending check,
  /// so a throw here leaves an owning wrapper behind for the finalizer.
  /// </summary>
  public CBwfSpeed() : this(ModulePINVOKE.new_CBwfSpeed(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetNote() {
    IntPtr cPtr = ModulePINVOKE.CBwfSpeed_GetNote(swigCPtr);
    // Null when native returns no string; otherwise the caller owns a new CString wrapper.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetMasterSpeed() {
    // No zero check, unlike the string getters: a Rational32 wrapper is always returned, owning
    // whatever pointer came back.
    Rational32 ret = new Rational32(ModulePINVOKE.CBwfSpeed_GetMasterSpeed(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetCurrentSpeed() {
    Rational32 ret = new Rational32(ModulePINVOKE.CBwfSpeed_GetCurrentSpeed(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Rational32 GetTimecodeRate() {
    Rational32 ret = new Rational32(ModulePINVOKE.CBwfSpeed_GetTimecodeRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTimecodeDropFrameFlag() {
    bool ret = ModulePINVOKE.CBwfSpeed_GetTimecodeDropFrameFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleRate() {
    int ret = ModulePINVOKE.CBwfSpeed_GetSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitDepth() {
    int ret = ModulePINVOKE.CBwfSpeed_GetBitDepth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDigitizerSampleRate() {
    int ret = ModulePINVOKE.CBwfSpeed_GetDigitizerSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTimestampSampleRate() {
    int ret = ModulePINVOKE.CBwfSpeed_GetTimestampSampleRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UInt64 GetTimestamp() {
    UInt64 ret = ModulePINVOKE.CBwfSpeed_GetTimestamp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTimeCode GetStartingTimeCode() {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CBwfSpeed_GetStartingTimeCode(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfSpeed_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfSpeed_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfSpeed_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString wrapper, not a System.String, and may return null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CBwfSpeed_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act only on the native side; Dispose calls delete, not
  /// Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CBwfSpeed_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CBwfSpeed_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfSpeed_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
