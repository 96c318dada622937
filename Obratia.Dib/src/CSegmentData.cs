/*
 * Wraps a native segment record behind a HandleRef so managed code can read and write its source
 * and composition fields, its flags, and its source file and comment strings. The properties and
 * methods forward the stored handle to a ModulePINVOKE entry point, then check
 * SWIGPendingException. That way, a native failure surfaces as a managed exception right after the
 * call that caused it. Lifetime follows swigCMemOwn: an owning wrapper deletes the native object
 * once, on Dispose or finalization, while a non-owning one only drops its handle. Upcast rewraps
 * another CObject as this type, acquiring it first.
 */
namespace Obratia.Dib {

using System;

public class CSegmentData : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. Wrapping it in a HandleRef keeps the wrapper
  /// reachable until each native call that receives it returns. It is replaced by a zero handle
  /// once disposed.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. It is protected so
  /// derived wrappers can read it and clear it in their own Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Only records the pointer and the ownership flag, with no native call. The no-argument
  /// constructor and Upcast pass true, so their wrappers delete the native object when disposed.
  /// </summary>
  public CSegmentData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the raw handle to pass into ModulePINVOKE. A null wrapper becomes a zero handle, so
  /// setters such as SetSourceFile(null) hand native code a null pointer instead of throwing here.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CSegmentData obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path. Dispose(false) still deletes an owned native object, because the cleanup below
  /// does not depend on the disposing argument.
  /// </summary>
  ~CSegmentData() {
    Dispose(false);
  }

  /// <summary>
  /// Explicit release. It runs the same cleanup, then suppresses finalization because nothing is
  /// left for the finalizer to free.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops a Dispose call and the finalizer from both deleting. The flag is cleared before
  /// the delete and the handle is zeroed after it, so a repeated call sees a zero handle and does
  /// nothing. A non-owning wrapper skips the delete and only zeroes its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSegmentData(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor code completion. Answers the CObject interface with the native pointer to
  /// this object's CObject part, wrapped with this wrapper so it stays alive while the handle is in
  /// use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new global::System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CSegmentData_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CSegmentData dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise the source is acquired, then wrapped through its
  /// interface pointer in a new wrapper created as owner (true), which will call
  /// delete_CSegmentData on its own disposal. The two wrappers are independent afterwards. Nothing
  /// here checks the object's type. AutoUpcast has an empty body, so the wrapper built here is the
  /// one returned.
  /// </summary>
  public static CSegmentData Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSegmentData ret = new CSegmentData(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Builds a fresh debug view on each read; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The getter returns a wrapper created with ownership false, so disposing it never deletes the
  /// native reader and it must not outlive this segment. A zero native pointer gives null. The
  /// setter passes a zero handle for null.
  /// </summary>
  public aafMobIDReader sourceMobID {
    set {
      ModulePINVOKE.CSegmentData_sourceMobID_set(swigCPtr, aafMobIDReader.getCPtr(value));
      // Native errors are queued rather than thrown across the boundary. This check rethrows them
      // as a managed exception as soon as the native call returns, and every accessor below
      // repeats it.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = ModulePINVOKE.CSegmentData_sourceMobID_get(swigCPtr);
      aafMobIDReader ret = (cPtr == global::System.IntPtr.Zero) ? null : new aafMobIDReader(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long sourceDuration {
    set {
      ModulePINVOKE.CSegmentData_sourceDuration_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.CSegmentData_sourceDuration_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint sourceSlotID {
    set {
      ModulePINVOKE.CSegmentData_sourceSlotID_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.CSegmentData_sourceSlotID_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint sourceTrackNumber {
    set {
      ModulePINVOKE.CSegmentData_sourceTrackNumber_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.CSegmentData_sourceTrackNumber_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long sourceStart {
    set {
      ModulePINVOKE.CSegmentData_sourceStart_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.CSegmentData_sourceStart_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long compositionPosition {
    set {
      ModulePINVOKE.CSegmentData_compositionPosition_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.CSegmentData_compositionPosition_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long compositionDuration {
    set {
      ModulePINVOKE.CSegmentData_compositionDuration_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      long ret = ModulePINVOKE.CSegmentData_compositionDuration_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint compositionTrack {
    set {
      ModulePINVOKE.CSegmentData_compositionTrack_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.CSegmentData_compositionTrack_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public long GetSourceStart() {
    long ret = ModulePINVOKE.CSegmentData_GetSourceStart(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSourceDuration() {
    long ret = ModulePINVOKE.CSegmentData_GetSourceDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsTransition() {
    bool ret = ModulePINVOKE.CSegmentData_GetIsTransition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsScopeReference() {
    bool ret = ModulePINVOKE.CSegmentData_GetIsScopeReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsFiller() {
    bool ret = ModulePINVOKE.CSegmentData_GetIsFiller(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsTransition(bool value) {
    ModulePINVOKE.CSegmentData_SetIsTransition(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetIsScopeReference(bool value) {
    ModulePINVOKE.CSegmentData_SetIsScopeReference(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetIsFiller(bool value) {
    ModulePINVOKE.CSegmentData_SetIsFiller(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the sourceMobID getter, this wraps the result as owner (true), so the caller is the one
  /// to dispose it. A zero native pointer gives null.
  /// </summary>
  public CString GetSourceFile() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSegmentData_GetSourceFile(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null sourceFile reaches native code as a zero handle, via CString.getCPtr.
  /// </summary>
  public void SetSourceFile(CString sourceFile) {
    ModulePINVOKE.CSegmentData_SetSourceFile(swigCPtr, CString.getCPtr(sourceFile));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetComment() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSegmentData_GetComment(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComment(CString comment) {
    ModulePINVOKE.CSegmentData_SetComment(swigCPtr, CString.getCPtr(comment));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native segment that this wrapper owns. The pending check runs only after the
  /// constructor chain, so a native failure throws here after the wrapper has been built.
  /// </summary>
  public CSegmentData() : this(ModulePINVOKE.new_CSegmentData(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning CByteArray. This differs from the sourceMobID property, whose reader wrapper
  /// does not own its native object.
  /// </summary>
  public CByteArray GetSourceMobId() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSegmentData_GetSourceMobId(swigCPtr);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSourceTrackNumber() {
    uint ret = ModulePINVOKE.CSegmentData_GetSourceTrackNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Numeric type code of the native object. IsType instead asks native code whether a given code
  /// matches.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSegmentData_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSegmentData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from native code, computed on the native object rather than on this wrapper.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSegmentData_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString owned by the caller, not a System.String. A zero pointer gives null.
  /// </summary>
  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSegmentData_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object only. They leave swigCMemOwn and
  /// the handle alone, so disposal and these calls have to be balanced by the caller.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSegmentData_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSegmentData_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSegmentData_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
