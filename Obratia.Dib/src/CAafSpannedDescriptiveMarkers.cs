/*
 * Lets .NET code use a native spanned descriptive markers object, which holds an edit rate and
 * takes marker wrappers through AddMarker. CreateSpannedMarkers passes a dictionary and a
 * composition mob to native code. Lifetime follows the single-marker wrapper: an owned pointer is
 * deleted once on Dispose or finalization. Each native call is followed by a check that rethrows
 * an exception left pending by native code.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  public class CAafSpannedDescriptiveMarkers : CObject, global::System.IDisposable {
    /// <summary>
    /// Held as a HandleRef so this wrapper stays reachable during native calls that receive it;
    /// zeroed on Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Set by the constructor; decides whether Dispose deletes the native object.
    /// </summary>
    protected bool swigCMemOwn;

    public CAafSpannedDescriptiveMarkers(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument maps to a zero handle, so native code receives a null pointer.
    /// </summary>
    public static HandleRef getCPtr(CAafSpannedDescriptiveMarkers obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~CAafSpannedDescriptiveMarkers() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means this wrapper is already disposed. Ownership is cleared before the
        // native delete so the delete runs at most once, and the handle is zeroed whether or not
        // it was owned.
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAafSpannedDescriptiveMarkers(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CAafSpannedDescriptiveMarkers_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    static public void AutoUpcast(ref CAafSpannedDescriptiveMarkers dibObject) {
    }

    public static CAafSpannedDescriptiveMarkers Upcast(CObject dibObject)
    {
      if (dibObject == null) return null;

      // The source is acquired before its interface pointer is wrapped with ownership, because
      // disposing the result issues the native delete; a null source returns null without any
      // native call.
      dibObject.Acquire();
      CAafSpannedDescriptiveMarkers result = new CAafSpannedDescriptiveMarkers(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }

    public object DebugProperties
    {
      get
      {
        return Module.DebugProperties.Create(this);
      }
    }

    /// <summary>
    /// Creates and owns a new native object; the check in the body rethrows a native failure after
    /// the pointer is already stored.
    /// </summary>
    public CAafSpannedDescriptiveMarkers() : this(ModulePINVOKE.new_CAafSpannedDescriptiveMarkers(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public SWIGTYPE_p_aafRational_t GetEditRate() {
      // Unlike the CString getters, the returned pointer is wrapped and owned without a zero
      // check, so the caller always gets an object and should dispose it.
      SWIGTYPE_p_aafRational_t ret = new SWIGTYPE_p_aafRational_t(ModulePINVOKE.CAafSpannedDescriptiveMarkers_GetEditRate(swigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetEditRate(SWIGTYPE_p_aafRational_t value) {
      // A null value reaches native code as a zero pointer.
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarkers_SetEditRate(swigCPtr, SWIGTYPE_p_aafRational_t.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result CreateSpannedMarkers(SWIGTYPE_p_IAAFDictionary pDictionary, SWIGTYPE_p_IAAFCompositionMob pCompMob) {
      // A null dictionary or composition mob is passed as a zero pointer; the native outcome is
      // reported through the returned Result.
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarkers_CreateSpannedMarkers(swigCPtr, SWIGTYPE_p_IAAFDictionary.getCPtr(pDictionary), SWIGTYPE_p_IAAFCompositionMob.getCPtr(pCompMob)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result AddMarker(CAafSpannedDescriptiveMarker pMarker) {
      // Only the marker's native pointer is passed, via CAafSpannedDescriptiveMarker.getCPtr; the
      // marker wrapper's ownership flag is not changed here.
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarkers_AddMarker(swigCPtr, CAafSpannedDescriptiveMarker.getCPtr(pMarker)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new uint GetCObjectType() {
      uint ret = ModulePINVOKE.CAafSpannedDescriptiveMarkers_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new virtual bool IsType(uint type) {
      bool ret = ModulePINVOKE.CAafSpannedDescriptiveMarkers_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides object.GetHashCode, so hash-based collections do not call this native hash.
    /// </summary>
    public new virtual int GetHashCode() {
      int ret = ModulePINVOKE.CAafSpannedDescriptiveMarkers_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns CString and hides object.ToString, so string formatting still uses the object
    /// version.
    /// </summary>
    public new virtual CString ToString() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAafSpannedDescriptiveMarkers_ToString(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void Acquire() {
      ModulePINVOKE.CAafSpannedDescriptiveMarkers_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public new void Release() {
      ModulePINVOKE.CAafSpannedDescriptiveMarkers_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public new int GetReferences() {
      int ret = ModulePINVOKE.CAafSpannedDescriptiveMarkers_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
