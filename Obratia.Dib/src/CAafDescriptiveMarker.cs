/*
 * Wraps one native descriptive marker. Its name, description, user name, UMID string, position,
 * color, track and added flag are each read and written through P/Invoke calls that take the
 * wrapped pointer. Setters return the native outcome as an owned Result, getters return values
 * directly, and every call then throws any pending native exception. Color and track travel as
 * plain ints and are cast to and from the nested enums. Dispose or the finalizer deletes the
 * native marker only when this wrapper owns it.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Obratia.Dib
{
using System;
using System.Runtime.InteropServices;

public class CAafDescriptiveMarker : CObject, IDisposable {
  /// <summary>
  /// Pointer to the native marker, held in a HandleRef so the wrapper stays alive during each
  /// native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when the native marker should be deleted along with this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  public CAafDescriptiveMarker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes IntPtr.Zero, which is what CAafDescriptiveMarkers.AddMarker sends for a
  /// missing marker.
  /// </summary>
  public static HandleRef getCPtr(CAafDescriptiveMarker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reaches the same Dispose path with disposing set to false.
  /// </summary>
  ~CAafDescriptiveMarker() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

    /// <summary>
    /// The lock serializes an explicit Dispose with the finalizer; the disposing argument does not
    /// change what is done.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The ownership flag is dropped first so the delete cannot be issued twice for this
        // pointer.
        swigCMemOwn = false;
        ModulePINVOKE.delete_CAafDescriptiveMarker(swigCPtr);
      }
      // After this the wrapper holds a zero handle, whether or not it owned the object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member that fetches the interface pointer native code reports for this
  /// marker.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAafDescriptiveMarker_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  static public new void AutoUpcast(ref CAafDescriptiveMarker dibObject) {
  }

 /// <summary>
 /// Null in gives null out. Otherwise the interface pointer of dibObject is wrapped as an owning
 /// marker, with no managed type check.
 /// </summary>
 static public new CAafDescriptiveMarker Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;

    // Acquire comes before the owning wrapper because that wrapper deletes the same pointer on
    // disposal.
    dibObject.Acquire();
    // Give the caller a new reference.
    CAafDescriptiveMarker rtn = new CAafDescriptiveMarker(dibObject.GetInterfaceCPtr().Handle, true);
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
  /// Creates a native marker owned by this wrapper; a pending native exception is thrown only after
  /// the pointer is stored.
  /// </summary>
  public CAafDescriptiveMarker() : this(ModulePINVOKE.new_CAafDescriptiveMarker(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetMarkerName() {
    IntPtr cPtr = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerName(swigCPtr);
    // Each string getter maps a zero native pointer to null and otherwise wraps the result with
    // ownership set.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMarkerName(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerName(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetMarkerDescription() {
    IntPtr cPtr = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerDescription(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMarkerDescription(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerDescription(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetMarkerUserName() {
    IntPtr cPtr = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerUserName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMarkerUserName(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerUserName(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The UMID is exchanged as a CString here, not as a binary id.
  /// </summary>
  public CString GetMarkerUmid() {
    IntPtr cPtr = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerUmid(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMarkerUmid(CString value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerUmid(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A 64-bit position passed through unchanged, in whatever unit native code uses.
  /// </summary>
  public long GetMarkerPosition() {
    long ret = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMarkerPosition(long value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerPosition(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast without a range check, so a value outside 0 to 15 comes back as an
  /// unnamed MarkerColor.
  /// </summary>
  public CAafDescriptiveMarker.MarkerColor GetMarkerColor() {
    int ret = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerColor(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (CAafDescriptiveMarker.MarkerColor)ret;
  }

  /// <summary>
  /// Sends the enum's int value; for example, MarkerColor.Orange goes over as 13.
  /// </summary>
  public Result SetMarkerColor(CAafDescriptiveMarker.MarkerColor value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerColor(swigCPtr, (int)value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same unchecked cast as GetMarkerColor; the named range is 0 to 33.
  /// </summary>
  public CAafDescriptiveMarker.MarkerTrack GetMarkerTrack() {
    int ret = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerTrack(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return (CAafDescriptiveMarker.MarkerTrack)ret;
  }

  /// <summary>
  /// For example, MarkerTrack.A5 is sent as 5.
  /// </summary>
  public Result SetMarkerTrack(CAafDescriptiveMarker.MarkerTrack value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerTrack(swigCPtr, (int)value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetMarkerAdded() {
    bool ret = ModulePINVOKE.CAafDescriptiveMarker_GetMarkerAdded(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMarkerAdded(bool value) {
    Result ret = new Result(ModulePINVOKE.CAafDescriptiveMarker_SetMarkerAdded(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code for use with IsType; the new modifier hides the CObject member of the same name.
  /// </summary>
  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAafDescriptiveMarker_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAafDescriptiveMarker_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAafDescriptiveMarker_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native text as a CString, or null for a zero pointer.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAafDescriptiveMarker_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward directly to native code for this marker.
  /// </summary>
  public new void Acquire() {
    ModulePINVOKE.CAafDescriptiveMarker_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CAafDescriptiveMarker_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CAafDescriptiveMarker_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The numbers are the ints exchanged with native code, so renumbering a member changes what
  /// native code receives.
  /// </summary>
  public enum MarkerColor {
    Red = 0,
    Green = 1,
    Blue = 2,
    Cyan = 3,
    Magenta = 4,
    Yellow = 5,
    Black = 6,
    White = 7,
    Pink = 8,
    Forest = 9,
    Denim = 10,
    Violet = 11,
    Purple = 12,
    Orange = 13,
    Grey = 14,
    Gold = 15
  }

  /// <summary>
  /// V1 is 0, A1 to A32 are 1 to 32, and D1 is 33. These ints are also what
  /// CAafDescriptiveMarkers.CreateMarkers passes.
  /// </summary>
  public enum MarkerTrack {
    V1 = 0,
    A1 = 1,
    A2 = 2,
    A3 = 3,
    A4 = 4,
    A5 = 5,
    A6 = 6,
    A7 = 7,
    A8 = 8,
    A9 = 9,
    A10 = 10,
    A11 = 11,
    A12 = 12,
    A13 = 13,
    A14 = 14,
    A15 = 15,
    A16 = 16,
    A17 = 17,
    A18 = 18,
    A19 = 19,
    A20 = 20,
    A21 = 21,
    A22 = 22,
    A23 = 23,
    A24 = 24,
    A25 = 25,
    A26 = 26,
    A27 = 27,
    A28 = 28,
    A29 = 29,
    A30 = 30,
    A31 = 31,
    A32 = 32,
    D1 = 33
  }

}

}
