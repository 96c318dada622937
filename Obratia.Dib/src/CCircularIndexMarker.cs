/*
 * Wraps a native circular index marker. It exposes max file size, previous marker position and
 * invalid frames position as getter and setter pairs, and reads and writes the marker through
 * native binary reader and writer handles. Each method passes the stored HandleRef to a
 * ModulePINVOKE entry point, then rethrows any exception the native side left pending. The public
 * constructors create a new native object and take ownership of it. The IntPtr constructor adopts
 * an existing pointer with whatever ownership the caller passes. Disposal, whether explicit or
 * through the finalizer, deletes the native object at most once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CCircularIndexMarker : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the garbage collector keeps the wrapper alive
  /// during each native call. It is zeroed once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Derived classes read and clear it in
  /// their own Dispose overrides.
  /// </summary>
  protected bool swigCMemOwn;

  public CCircularIndexMarker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so callers can pass an absent marker to native code without
  /// checking for null themselves.
  /// </summary>
  public static HandleRef getCPtr(CCircularIndexMarker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It passes
  /// false because other managed objects may already have been collected.
  /// </summary>
  ~CCircularIndexMarker() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so that a concurrent Dispose and finalizer cannot both see a nonzero
  /// handle. Ownership is cleared before the delete, so a repeated call skips the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCircularIndexMarker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member that gets the interface pointer from a native conversion of the raw
  /// handle, rather than returning swigCPtr directly.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr()  { 
    return new HandleRef(this, ModulePINVOKE.CCircularIndexMarker_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public CCircularIndexMarker() : this(ModulePINVOKE.new_CCircularIndexMarker__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CCircularIndexMarker(uint type) : this(ModulePINVOKE.new_CCircularIndexMarker__SWIG_1(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CCircularIndexMarker(long maxFileSize, long invalidFramesPosition) : this(ModulePINVOKE.new_CCircularIndexMarker__SWIG_2(maxFileSize, invalidFramesPosition), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetMaxFileSize() {
    long ret = ModulePINVOKE.CCircularIndexMarker_GetMaxFileSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setters return a new Result that owns its native object, so the caller is responsible for
  /// it. Pending native exceptions are still thrown before that Result is returned.
  /// </summary>
  public Result SetMaxFileSize(long size) {
    Result ret = new Result(ModulePINVOKE.CCircularIndexMarker_SetMaxFileSize(swigCPtr, size), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPreviousMarkerPosition() {
    long ret = ModulePINVOKE.CCircularIndexMarker_GetPreviousMarkerPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPreviousMarkerPosition(long size) {
    Result ret = new Result(ModulePINVOKE.CCircularIndexMarker_SetPreviousMarkerPosition(swigCPtr, size), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetInvalidFramesPosition() {
    long ret = ModulePINVOKE.CCircularIndexMarker_GetInvalidFramesPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInvalidFramesPosition(long position) {
    Result ret = new Result(ModulePINVOKE.CCircularIndexMarker_SetInvalidFramesPosition(swigCPtr, position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSize() {
    int ret = ModulePINVOKE.CCircularIndexMarker_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reader's raw handle to native code; getCPtr maps a null reader to a zero pointer.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CCircularIndexMarker_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CCircularIndexMarker_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CCircularIndexMarker_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCircularIndexMarker_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual, not override, so it hides object.GetHashCode. Calls made through an object
  /// reference do not reach the native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CCircularIndexMarker_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null. Otherwise the new CString takes ownership of the returned
  /// native string, and CString.AutoUpcast is then applied to it by reference.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CCircularIndexMarker_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on a native reference count that is separate from
  /// swigCMemOwn. Disposing this wrapper calls the native delete, not Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CCircularIndexMarker_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CCircularIndexMarker_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CCircularIndexMarker_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type identifier read once from native code during static initialization, for comparison
  /// through IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CCircularIndexMarker_Type_get();
}

}
