/*
 * Lets .NET code use a native spanned descriptive marker object by handing each call to a matching
 * ModulePINVOKE function along with the native pointer it holds. Every getter and setter makes one
 * native call. Each call is followed by a check that rethrows any exception the native side left
 * pending, before the result is used. When the wrapper owns the pointer, Dispose or the finalizer
 * deletes the native object once. Upcast builds an owning wrapper from any CObject by acquiring
 * the source and taking its interface pointer.
 */
using System.Runtime.InteropServices;

namespace Obratia.Dib {

  public class CAafSpannedDescriptiveMarker : CObject, global::System.IDisposable {
    /// <summary>
    /// Held as a HandleRef so this wrapper stays reachable for the length of each native call that
    /// receives it; reset to a zero handle once disposed.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native object; passing false to the two-argument
    /// constructor wraps a pointer without taking ownership.
    /// </summary>
    protected bool swigCMemOwn;

    public CAafSpannedDescriptiveMarker(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle,
    /// so the native side gets a null pointer instead of a .NET exception being thrown here.
    /// </summary>
    public static HandleRef getCPtr(CAafSpannedDescriptiveMarker obj) {
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~CAafSpannedDescriptiveMarker() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock stops two Dispose calls from running at once, and the zero-handle test turns a
    /// second call into a no-op.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the native delete so that delete is issued at most once
            // for this wrapper.
            swigCMemOwn = false;
            ModulePINVOKE.delete_CAafSpannedDescriptiveMarker(swigCPtr);
          }
          // The handle is zeroed even when not owned, so later calls on this wrapper pass a null
          // pointer rather than a stale one.
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() {
      return new HandleRef(this, ModulePINVOKE.CAafSpannedDescriptiveMarker_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    static public void AutoUpcast(ref CAafSpannedDescriptiveMarker dibObject) {
    }

    public static CAafSpannedDescriptiveMarker Upcast(CObject dibObject)
    {
      if (dibObject == null) return null;

      // The source is acquired before the new wrapper takes ownership of the same native object,
      // because disposing that wrapper issues the native delete; keep the two steps together.
      dibObject.Acquire();
      CAafSpannedDescriptiveMarker result = new CAafSpannedDescriptiveMarker(dibObject.GetInterfaceCPtr().Handle, true);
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
    /// Creates and owns a new native marker; if the pending-exception check throws, the wrapper
    /// already holds the pointer, so its finalizer can still release it.
    /// </summary>
    public CAafSpannedDescriptiveMarker() : this(ModulePINVOKE.new_CAafSpannedDescriptiveMarker(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A zero native pointer comes back as null; otherwise the caller receives an owning CString
    /// and should dispose it.
    /// </summary>
    public CString GetMarkerName() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetMarkerName(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      // Keep this check directly after the native call so a result from a failed call is never
      // returned.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetMarkerName(CString value) {
      // A null value is sent as a zero pointer through CString.getCPtr, and the native outcome is
      // returned as an owned Result.
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarker_SetMarkerName(swigCPtr, CString.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same null rule and ownership as GetMarkerName.
    /// </summary>
    public CString GetMarkerDescription() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetMarkerDescription(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetMarkerDescription(CString value) {
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarker_SetMarkerDescription(swigCPtr, CString.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same null rule and ownership as GetMarkerName.
    /// </summary>
    public CString GetMarkerUserName() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetMarkerUserName(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetMarkerUserName(CString value) {
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarker_SetMarkerUserName(swigCPtr, CString.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same null rule and ownership as GetMarkerName.
    /// </summary>
    public CString GetMarkerUmid() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetMarkerUmid(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetMarkerUmid(CString value) {
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarker_SetMarkerUmid(swigCPtr, CString.getCPtr(value)), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public long GetMarkerPosition() {
      long ret = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetMarkerPosition(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passed straight to native code with no range check here, so a negative value reaches the
    /// native setter unchanged.
    /// </summary>
    public Result SetMarkerPosition(long value) {
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarker_SetMarkerPosition(swigCPtr, value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public long GetMarkerDuration() {
      long ret = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetMarkerDuration(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passed straight to native code with no range check here.
    /// </summary>
    public Result SetMarkerDuration(long value) {
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarker_SetMarkerDuration(swigCPtr, value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CAafDescriptiveMarker.MarkerColor GetMarkerColor() {
      // The native int is cast without validation, so a number with no matching MarkerColor member
      // still comes back as that number.
      CAafDescriptiveMarker.MarkerColor ret = (CAafDescriptiveMarker.MarkerColor)ModulePINVOKE.CAafSpannedDescriptiveMarker_GetMarkerColor(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetMarkerColor(CAafDescriptiveMarker.MarkerColor value) {
      // The enum is sent as its underlying int, so the .NET member values must match the native
      // numbering.
      Result ret = new Result(ModulePINVOKE.CAafSpannedDescriptiveMarker_SetMarkerColor(swigCPtr, (int)value), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The new modifier hides the CObject member, so a call made through a CObject reference does
    /// not reach this native query.
    /// </summary>
    public new uint GetCObjectType() {
      uint ret = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new virtual bool IsType(uint type) {
      bool ret = ModulePINVOKE.CAafSpannedDescriptiveMarker_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides object.GetHashCode rather than overriding it, so dictionaries and hash sets, which
    /// call the object method, do not use this native hash.
    /// </summary>
    public new virtual int GetHashCode() {
      int ret = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns CString instead of string and hides object.ToString, so string formatting and
    /// interpolation still use the object version.
    /// </summary>
    public new virtual CString ToString() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAafSpannedDescriptiveMarker_ToString(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each Acquire should be paired with a Release on the same object.
    /// </summary>
    public new void Acquire() {
      ModulePINVOKE.CAafSpannedDescriptiveMarker_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public new void Release() {
      ModulePINVOKE.CAafSpannedDescriptiveMarker_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Read from native code on every call; the value is not cached here.
    /// </summary>
    public new int GetReferences() {
      int ret = ModulePINVOKE.CAafSpannedDescriptiveMarker_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
