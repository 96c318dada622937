/*
 * Wraps a native CBwfBext object behind a pointer and exposes its fields as read-only calls into
 * ModulePINVOKE. A wrapper comes from a raw pointer with an ownership flag, from Create with an
 * XML element, from the parameterless constructor, or from Upcast with any CObject. After its
 * native call, each getter checks ModulePINVOKE.SWIGPendingException, so a native error surfaces
 * as a .NET exception on the calling thread. Dispose, or the finalizer, deletes the native object
 * only when this wrapper owns it, then zeroes the handle so later disposal does nothing.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements CObject by forwarding reference counting and the type queries to the native object
/// rather than keeping any managed state.
/// </summary>
public class CBwfBext : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call that uses it is still running. It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; it is protected, so derived
  /// wrappers read and clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only forgets the pointer and never deletes the native object.
  /// </summary>
  public CBwfBext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfBext obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only for wrappers that were never disposed, and takes the same delete path with disposing
  /// false.
  /// </summary>
  ~CBwfBext() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object has already been handled, so the finalizer is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serialises concurrent Dispose calls on the same wrapper.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated Dispose cannot delete the native object a
          // second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfBext(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls do nothing; other methods called afterwards
        // pass this zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for the object's pointer seen through its CObject interface; Upcast reads
    // the handle from this result.
    return new HandleRef(this, ModulePINVOKE.CBwfBext_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty, so the reference is left unchanged; Create here and CBwfDocument.GetBext still pass
  /// each new wrapper through it.
  /// </summary>
  public static void AutoUpcast(ref CBwfBext dibObject) {

  }

  public static CBwfBext Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Adds a native reference for the new wrapper, which is created as owner of the pointer.
    dibObject.Acquire();
    CBwfBext dibObject2 = new CBwfBext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObject2);
    return dibObject2;
  }

  public System.Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }


  public static CBwfBext Create(CXmlElement element) {
    // A null element is sent as a zero pointer, and a zero result gives null instead of a wrapper.
    IntPtr cPtr = ModulePINVOKE.CBwfBext_Create(CXmlElement.getCPtr(element));
    CBwfBext dibObject = (cPtr == IntPtr.Zero) ? null : new CBwfBext(cPtr, true);
    AutoUpcast(ref dibObject);
    // An error raised during the native call is held pending and rethrown here.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  /// <summary>
  /// Allocates a new native object and owns it, so Dispose deletes it.
  /// </summary>
  public CBwfBext() : this(ModulePINVOKE.new_CBwfBext(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetDescription() {
    // Each call builds a new CString that owns its pointer, or returns null when native code gives
    // back zero; the other CString getters below follow the same pattern.
    IntPtr cPtr = ModulePINVOKE.CBwfBext_GetDescription(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetOriginator() {
    IntPtr cPtr = ModulePINVOKE.CBwfBext_GetOriginator(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetOriginatorReference() {
    IntPtr cPtr = ModulePINVOKE.CBwfBext_GetOriginatorReference(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetOriginationDate() {
    IntPtr cPtr = ModulePINVOKE.CBwfBext_GetOriginationDate(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public CString GetOriginationTime() {
    IntPtr cPtr = ModulePINVOKE.CBwfBext_GetOriginationTime(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public ulong GetTimeReference() {
    // The raw native value is returned unchanged, with no conversion applied.
    ulong ret = ModulePINVOKE.CBwfBext_GetTimeReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetVersion() {
    ushort ret = ModulePINVOKE.CBwfBext_GetVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetUmid() {
    IntPtr cPtr = ModulePINVOKE.CBwfBext_GetUmid(swigCPtr);
    // The byte array wrapper is owned by the caller, and a new one is built on each call.
    CByteArray dibObject = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public float GetLoudnessValue() {
    // The float is passed through as native code returns it; the loudness getters that follow
    // behave the same way.
    float ret = ModulePINVOKE.CBwfBext_GetLoudnessValue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetLoudnessRange() {
    float ret = ModulePINVOKE.CBwfBext_GetLoudnessRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetMaxTruePeakLevel() {
    float ret = ModulePINVOKE.CBwfBext_GetMaxTruePeakLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetMaxMomentaryLoudness() {
    float ret = ModulePINVOKE.CBwfBext_GetMaxMomentaryLoudness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetMaxShortTermLoudness() {
    float ret = ModulePINVOKE.CBwfBext_GetMaxShortTermLoudness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetCodingHistory() {
    IntPtr cPtr = ModulePINVOKE.CBwfBext_GetCodingHistory(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CBwfBext_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfBext_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This hides object.GetHashCode rather than overriding it, so only calls through a
  /// CBwfBext-typed reference reach the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CBwfBext_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This returns a CString and hides object.ToString, so calls through an object-typed reference
  /// get the default text instead.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CBwfBext_ToString(swigCPtr);
    CString dibObject = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref dibObject);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return dibObject;
  }

  public void Acquire() {
    // Raises the native reference count; Upcast calls this through CObject before it wraps a
    // pointer as owner.
    ModulePINVOKE.CBwfBext_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    // Lowers the native reference count; Dispose in this class calls delete_CBwfBext and not this
    // method.
    ModulePINVOKE.CBwfBext_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CBwfBext_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
