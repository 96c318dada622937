/*
 * Wraps a native display set that holds a list of subtitle segments; it exposes the list, appends
 * segments, reports a length, and parses from or serializes to a byte array. Each method passes
 * the native pointer to ModulePINVOKE and rethrows any exception left pending there. The class
 * also implements CObject's reference counting and type queries by delegating to the native
 * Acquire, Release, GetReferences and IsType. Dispose and the finalizer both route to
 * Dispose(bool), which deletes the native object at most once and only when the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2DvbSubtitleDisplaySet : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared on the first delete, so a
  /// later Dispose or finalizer run does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2DvbSubtitleDisplaySet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbSubtitleDisplaySet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose() suppresses finalization.
  /// </summary>
  ~CMpeg2DvbSubtitleDisplaySet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops a finalizer run and an explicit Dispose from interleaving on the same
    // pointer; the handle is zeroed afterwards even for non-owning wrappers.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbSubtitleDisplaySet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw handle, and roots the returned pointer to this wrapper so the wrapper stays
    // alive while a native call uses it.
    HandleRef ptr = new HandleRef(this, ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ptr;
  }

  public static void AutoUpcast(ref CMpeg2DvbSubtitleDisplaySet dibObject) {
  }

  public static CMpeg2DvbSubtitleDisplaySet Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    // The acquired reference belongs to the new owning wrapper, which leaves the caller's own
    // reference untouched.
    dibObject.Acquire();
    CMpeg2DvbSubtitleDisplaySet derived = new CMpeg2DvbSubtitleDisplaySet(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2DvbSubtitleDisplaySet.AutoUpcast(ref derived);
    return derived;
  }


public object DebugProperties {
	get {
		return Module.DebugProperties.Create(this);
	}
}
  public CMpeg2DvbSubtitleDisplaySet() : this(ModulePINVOKE.new_CMpeg2DvbSubtitleDisplaySet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t GetSegments() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_GetSegments(swigCPtr);
    // The wrapper does not own the list, so disposing it never deletes the native list; a zero
    // pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2DvbSubtitleSegment_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSegment(CMpeg2DvbSubtitleSegment segment) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_AddSegment(swigCPtr, CMpeg2DvbSubtitleSegment.getCPtr(segment)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_Read(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // Eight bytes hold one native pointer on both 32-bit and 64-bit processes; the native call
    // stores the new array's pointer in this slot.
    IntPtr __b = Marshal.AllocHGlobal(8);
    HandleRef b = new HandleRef(__b, __b);
    // The slot is zeroed first, so if the native call never writes it, the out value comes back
    // null instead of garbage.
    Marshal.WriteIntPtr(__b, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_Write(swigCPtr, b), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // Runs even when a pending exception is thrown, so the slot is always freed and the out
      // parameter is assigned on every path.
      IntPtr ___buffer = Marshal.ReadIntPtr(__b);
      Marshal.FreeHGlobal(__b);
      if (___buffer == IntPtr.Zero)         buffer = null;
      else {
        // The caller's wrapper owns the returned array and deletes it when disposed.
        buffer = new CByteArray(___buffer, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvbSubtitleDisplaySet_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
