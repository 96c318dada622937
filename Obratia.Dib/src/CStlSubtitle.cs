/*
 * Wraps one native STL subtitle record so managed code can read its timing, position,
 * justification and comment flag, set begin and end, fetch its text field, attach text timing
 * information, and read or write it through a CStream. Each method passes swigCPtr to a
 * ModulePINVOKE function, and if the native side recorded an exception, throws it before
 * returning. Native results come back as plain values, as owning wrappers around returned
 * pointers, or as Result objects. When constructed with cMemoryOwn true, the wrapper owns the
 * native object, and Dispose or the finalizer deletes it at most once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class CStlSubtitle : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting so the
  /// delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CStlSubtitle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
  /// method throwing.
  /// </summary>
  public static HandleRef getCPtr(CStlSubtitle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was not called, since Dispose() suppresses finalization.
  /// </summary>
  ~CStlSubtitle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes this with another Dispose call on the same object. Once the handle is
  /// zeroed, later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlSubtitle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStlSubtitle_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  public static void AutoUpcast(ref CStlSubtitle dibObject) {
  }
  /// <summary>
  /// Acquires dibObject, then wraps the pointer from its GetInterfaceCPtr in a new CStlSubtitle
  /// that owns it; null in gives null out.
  /// </summary>
  public static CStlSubtitle Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();

    HandleRef cPtr = dibObject.GetInterfaceCPtr();
    var result = new CStlSubtitle(cPtr.Handle, true);

    AutoUpcast(ref result);

    return result;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public CStlSubtitle() : this(ModulePINVOKE.new_CStlSubtitle(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetBegin() {
    long ret = ModulePINVOKE.CStlSubtitle_GetBegin(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBegin(long value) {
    // The returned Result takes ownership of the native result pointer.
    Result ret = new Result(ModulePINVOKE.CStlSubtitle_SetBegin(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetEnd() {
    long ret = ModulePINVOKE.CStlSubtitle_GetEnd(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEnd(long value) {
    Result ret = new Result(ModulePINVOKE.CStlSubtitle_SetEnd(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetCumulativeStatus() {
    byte ret = ModulePINVOKE.CStlSubtitle_GetCumulativeStatus(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVerticalPosition() {
    byte ret = ModulePINVOKE.CStlSubtitle_GetVerticalPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetJustificationCode() {
    byte ret = ModulePINVOKE.CStlSubtitle_GetJustificationCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsComment() {
    bool ret = ModulePINVOKE.CStlSubtitle_IsComment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes an object pointer into an unmanaged slot. The slot is zeroed first, so
  /// a call that writes nothing yields buffer = null.
  /// </summary>
  public Result GetTextField(out CByteArray buffer) {
    IntPtr p_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmp_buffer = new HandleRef(p_buffer, p_buffer);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(p_buffer, IntPtr.Zero);
    try {
        Result ret = new Result(ModulePINVOKE.CStlSubtitle_GetTextField(swigCPtr, tmp_buffer), true);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    } finally {
        IntPtr cPtr = System.Runtime.InteropServices.Marshal.ReadIntPtr(p_buffer);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_buffer);
        if (cPtr == IntPtr.Zero) {
            buffer = null;
        } else {
            buffer = new CByteArray(cPtr, true);
            CByteArray.AutoUpcast(ref buffer);
        }
    }
}

  /// <summary>
  /// Returns null when the native side gives a zero pointer; otherwise the enumerator owns that
  /// pointer and should be disposed by the caller.
  /// </summary>
  public CStlTextTimingInformationEnumerator GetTextTimingInformation() {
    IntPtr cPtr = ModulePINVOKE.CStlSubtitle_GetTextTimingInformation(swigCPtr);
    CStlTextTimingInformationEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CStlTextTimingInformationEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddTextTimingInformation(CStlTextTimingInformation tti) {
    Result ret = new Result(ModulePINVOKE.CStlSubtitle_AddTextTimingInformation(swigCPtr, CStlTextTimingInformation.getCPtr(tti)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CStlSubtitle_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CStlSubtitle_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CStlSubtitle_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStlSubtitle_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStlSubtitle_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so this hides object.GetHashCode rather than overriding it. Calls made through
  /// an object reference, as hash-based collections make, do not reach the native hash.
  /// </summary>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStlSubtitle_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString and returns a CString, or null for a zero native pointer, so string
  /// formatting of this object through object does not use it.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStlSubtitle_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void Acquire() {
    ModulePINVOKE.CStlSubtitle_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CStlSubtitle_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CStlSubtitle_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
