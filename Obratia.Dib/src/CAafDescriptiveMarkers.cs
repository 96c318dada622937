/*
 * Wraps a native collection of descriptive markers. Markers built as CAafDescriptiveMarker
 * wrappers are added with AddMarker, an edit rate can be set, and CreateMarkers hands native
 * dictionary and composition-mob pointers plus track and slot numbers to the native side. Each
 * call forwards the wrapped pointer through P/Invoke and then throws any exception the native side
 * recorded. Disposal deletes the native collection only when this wrapper owns it.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{
using System;
using System.Runtime.InteropServices;

public class CAafDescriptiveMarkers : CObject, IDisposable {
  /// <summary>
  /// Native collection pointer, wrapped so this object cannot be finalized during a call that uses
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Controls whether disposal deletes the native collection.
  /// </summary>
  protected bool swigCMemOwn;

  public CAafDescriptiveMarkers(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, which CAafComposition.SetDescriptiveMarkers then passes on.
  /// </summary>
  public static HandleRef getCPtr(CAafDescriptiveMarkers obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAafDescriptiveMarkers() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

    /// <summary>
    /// The delete happens at most once: the ownership flag is cleared before
    /// delete_CAafDescriptiveMarkers and the handle is zeroed after it.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        ModulePINVOKE.delete_CAafDescriptiveMarkers(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAafDescriptiveMarkers_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  static public new void AutoUpcast(ref CAafDescriptiveMarkers dibObject) {
  }

 /// <summary>
 /// Calls Acquire on any CObject, then wraps its interface pointer as an owning markers collection;
 /// null returns null.
 /// </summary>
 static public new CAafDescriptiveMarkers Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    // Give the caller a new reference.
    CAafDescriptiveMarkers rtn = new CAafDescriptiveMarkers(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rtn);
    return rtn;
  }

    public object DebugProperties
    {
        get
        {
            return Obratia.Dib.Module.DebugProperties.Create(this);
        }
    }

  /// <summary>
  /// Creates a new native collection owned by this wrapper.
  /// </summary>
  public CAafDescriptiveMarkers() : this(ModulePINVOKE.new_CAafDescriptiveMarkers(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning wrapper around a native rational pointer, the same type SetEditRate takes.
  /// </summary>
  public SWIGTYPE_p_aafRational_t GetEditRate() {
    SWIGTYPE_p_aafRational_t ret = new SWIGTYPE_p_aafRational_t(ModulePINVOKE.CAafDescriptiveMarkers_GetEditRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEditRate(SWIGTYPE_p_aafRational_t value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarkers_SetEditRate(swigCPtr, SWIGTYPE_p_aafRational_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// markerTrack is sent as its int value, so MarkerTrack.D1 goes as 33. compositionSlotId and
  /// physicalTrackNumber pass unchanged, and null dictionary or mob wrappers become zero pointers.
  /// </summary>
  public Result CreateMarkers(SWIGTYPE_p_IAAFDictionary pDictionary, SWIGTYPE_p_IAAFCompositionMob pCompMob, CAafDescriptiveMarker.MarkerTrack markerTrack, int compositionSlotId, int physicalTrackNumber) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarkers_CreateMarkers(swigCPtr, SWIGTYPE_p_IAAFDictionary.getCPtr(pDictionary), SWIGTYPE_p_IAAFCompositionMob.getCPtr(pCompMob), (int)markerTrack, compositionSlotId, physicalTrackNumber), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the marker's pointer crosses; the CAafDescriptiveMarker wrapper itself is not kept here,
  /// and a null marker goes as a zero pointer.
  /// </summary>
  public Result AddMarker(CAafDescriptiveMarker pMarker) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarkers_AddMarker(swigCPtr, CAafDescriptiveMarker.getCPtr(pMarker)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAafDescriptiveMarkers_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAafDescriptiveMarkers_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAafDescriptiveMarkers_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when native code returns no string.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAafDescriptiveMarkers_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to native code, and Upcast on this type relies on
  /// Acquire.
  /// </summary>
  public new void Acquire() {
    ModulePINVOKE.CAafDescriptiveMarkers_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CAafDescriptiveMarkers_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CAafDescriptiveMarkers_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
