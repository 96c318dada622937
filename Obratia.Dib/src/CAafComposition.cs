/*
 * Wraps a native composition object in a managed class that holds only its pointer, and forwards
 * each getter and setter to a ModulePINVOKE entry that takes that pointer first. After every
 * native call the wrapper checks for an exception the native side recorded and throws it, so
 * failures can come back as exceptions as well as through the returned Result. A flag tracks
 * ownership: Dispose or the finalizer deletes the native object only when the flag is set. Upcast
 * calls Acquire before wrapping a pointer with ownership. The static helpers compare or convert
 * native id values without needing an instance.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{
using System;
using System.Runtime.InteropServices;

public class CAafComposition : CObject, IDisposable {
  /// <summary>
  /// Native pointer of the wrapped object. HandleRef keeps this wrapper reachable until a P/Invoke
  /// call using it returns, so the finalizer cannot delete the object mid-call. It is zeroed after
  /// disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal, false for a pointer owned
  /// elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  public CAafComposition(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing in managed code.
  /// </summary>
  public static HandleRef getCPtr(CAafComposition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// On the finalizer path, the native object is deleted only if it was never disposed and this
  /// wrapper owns it.
  /// </summary>
  ~CAafComposition() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

    /// <summary>
    /// The same steps run whether this is reached from Dispose or from the finalizer, and the lock
    /// keeps the two from overlapping.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The flag is cleared before the delete, so if the delete throws and leaves the handle
        // set, a later call skips the delete.
        swigCMemOwn = false;
        ModulePINVOKE.delete_CAafComposition(swigCPtr);
      }
      // Zeroing the handle makes a second Dispose a no-op, and any later call passes a zero
      // pointer to native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion. It asks native code for this object's CObject interface
  /// pointer, which Upcast wraps.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAafComposition_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Leaves dibObject as it is; Upcast still calls it on each wrapper it returns.
  /// </summary>
  static public new void AutoUpcast(ref CAafComposition dibObject) {
  }

 /// <summary>
 /// Wraps the interface pointer of any CObject as a CAafComposition, with no managed type check;
 /// null gives null.
 /// </summary>
 static public new CAafComposition Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Called before the pointer is wrapped with ownership set, since the returned wrapper deletes
    // that same pointer when disposed.
    dibObject.Acquire();
    // Give the caller a new reference.
    CAafComposition rtn = new CAafComposition(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rtn);
    return rtn;
  }

    /// <summary>
    /// Returns whatever Module.DebugProperties.Create builds for this instance, typed as object.
    /// </summary>
    public object DebugProperties
    {
        get
        {
            return Obratia.Dib.Module.DebugProperties.Create(this);
        }
    }

  /// <summary>
  /// Compares two native UID values; a null argument reaches native code as a zero pointer.
  /// </summary>
  static public bool isUidEqual(SWIGTYPE_p_aafUID_t uid1, SWIGTYPE_p_aafUID_t uid2) {
    bool ret = ModulePINVOKE.CAafComposition_isUidEqual(SWIGTYPE_p_aafUID_t.getCPtr(uid1), SWIGTYPE_p_aafUID_t.getCPtr(uid2));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  static public bool isMobIdEqual(SWIGTYPE_p_aafMobID_t mobID1, SWIGTYPE_p_aafMobID_t mobID2) {
    bool ret = ModulePINVOKE.CAafComposition_isMobIdEqual(SWIGTYPE_p_aafMobID_t.getCPtr(mobID1), SWIGTYPE_p_aafMobID_t.getCPtr(mobID2));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both the string and the target mob id go by pointer, and the native outcome comes back as an
  /// owned Result.
  /// </summary>
  static public Result ConvertDibUmidToAafMobId(CString dibMobId, SWIGTYPE_p_aafMobID_t aafMobId) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_ConvertDibUmidToAafMobId(CString.getCPtr(dibMobId), SWIGTYPE_p_aafMobID_t.getCPtr(aafMobId)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The time stamp is passed by pointer to the native call, which returns its outcome as an owned
  /// Result.
  /// </summary>
  static public Result GetAafCurrentTime(SWIGTYPE_p_aafTimeStamp_t ts) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_GetAafCurrentTime(SWIGTYPE_p_aafTimeStamp_t.getCPtr(ts)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a native composition and owns it. If the pending-exception check throws, the pointer
  /// is already stored with ownership, so the finalizer still deletes it.
  /// </summary>
  public CAafComposition() : this(ModulePINVOKE.new_CAafComposition(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result CreateComposition(CString output) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_CreateComposition(swigCPtr, CString.getCPtr(output)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the clip's pointer is passed; this wrapper keeps no managed reference to the clip
  /// wrapper.
  /// </summary>
  public Result AddMasterClip(CAafSourceClip value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_AddMasterClip(swigCPtr, CAafSourceClip.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetCompositionName() {
    IntPtr cPtr = ModulePINVOKE.CAafComposition_GetCompositionName(swigCPtr);
    // A zero native pointer becomes null; otherwise the CString is built with ownership set.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    // The check runs after the CString is built, so on failure that wrapper is left to its
    // finalizer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCompositionName(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_SetCompositionName(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetCompositionId() {
    IntPtr cPtr = ModulePINVOKE.CAafComposition_GetCompositionId(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCompositionMobId(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_SetCompositionMobId(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetStartTimeCode() {
    IntPtr cPtr = ModulePINVOKE.CAafComposition_GetStartTimeCode(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetStartTimeCode(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_SetStartTimeCode(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a caller-owned wrapper around a native rational pointer. SetEditRate takes a
  /// Rational32 instead, so this value cannot be passed back as it is.
  /// </summary>
  public SWIGTYPE_p_aafRational_t GetEditRate() {
    SWIGTYPE_p_aafRational_t ret = new SWIGTYPE_p_aafRational_t(ModulePINVOKE.CAafComposition_GetEditRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEditRate(Rational32 value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_SetEditRate(swigCPtr, Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native flag directly; only the setter produces a Result.
  /// </summary>
  public bool GetMobTypeIsSubClip() {
    bool ret = ModulePINVOKE.CAafComposition_GetMobTypeIsSubClip(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMobTypeIsSubClip(bool value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_SetMobTypeIsSubClip(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The markers object goes by pointer only, and a null wrapper becomes a zero pointer.
  /// </summary>
  public Result SetDescriptiveMarkers(CAafDescriptiveMarkers value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_SetDescriptiveMarkers(swigCPtr, CAafDescriptiveMarkers.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSpannedDescriptiveMarkers(CAafSpannedDescriptiveMarkers value) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_SetSpannedDescriptiveMarkers(swigCPtr, CAafSpannedDescriptiveMarkers.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both strings go by pointer, and either may be null.
  /// </summary>
  public Result AddCompositionComment(CString category, CString description) {
    Result ret = new Result(ModulePINVOKE.CAafComposition_AddCompositionComment(swigCPtr, CString.getCPtr(category), CString.getCPtr(description)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type code for this object, the same kind of value IsType takes. The new modifier hides
  /// the CObject member.
  /// </summary>
  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAafComposition_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAafComposition_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAafComposition_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a CString rather than a string, or null when native code returns a zero pointer.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAafComposition_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to native code for this pointer, and
  /// Upcast relies on Acquire before making an owning wrapper.
  /// </summary>
  public new void Acquire() {
    ModulePINVOKE.CAafComposition_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CAafComposition_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CAafComposition_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
