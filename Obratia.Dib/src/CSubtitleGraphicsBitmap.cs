/*
 * Wraps a native subtitle bitmap object so managed code can read its pixel format, width, stride,
 * height, pixel buffer and placement rectangle. Each call passes the stored handle to a
 * ModulePINVOKE entry point, then rethrows any exception the native side left pending, so errors
 * surface right after the call that caused them. swigCMemOwn decides whether Dispose or the
 * finalizer deletes the native object. Either way the handle is zeroed, so a second Dispose does
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CSubtitleGraphicsBitmap : CObject, IDisposable {
  /// <summary>
  /// Native object pointer. A HandleRef keeps this wrapper reachable while a native call is
  /// running, so the finalizer cannot run in the middle of that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before the delete, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public CSubtitleGraphicsBitmap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSubtitleGraphicsBitmap obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // wrapper throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleGraphicsBitmap() {
    // This runs only when Dispose was never called. Dispose(bool) ignores the flag, so the native
    // object is released the same way from either path.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSubtitleGraphicsBitmap_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  protected virtual void Dispose(bool disposing) {
    // The instance lock stops Dispose calls on two threads from both deleting the object. The zero
    // check turns repeated calls into no-ops.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleGraphicsBitmap(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the object, so later calls pass
        // a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a fresh native bitmap and takes ownership of it.
  /// </summary>
  public CSubtitleGraphicsBitmap() : this(ModulePINVOKE.new_CSubtitleGraphicsBitmap(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void GetBitmap(out uint format, out int width, out int stride, out int height, out CByteArray buffer) {
    // An 8-byte unmanaged slot receives the native array pointer. It is zeroed first, so if the
    // native call never writes it, buffer comes back null.
    IntPtr swig_out_ptr_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef SwigOut_buffer = new HandleRef(swig_out_ptr_buffer, swig_out_ptr_buffer);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_out_ptr_buffer, IntPtr.Zero);
    try {
      ModulePINVOKE.CSubtitleGraphicsBitmap_GetBitmap(swigCPtr, out format, out width, out stride, out height, SwigOut_buffer);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // Reading and freeing the slot in finally releases it even when a pending exception is
      // rethrown.
      IntPtr cPtr_buffer = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_out_ptr_buffer);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_out_ptr_buffer);
      if (cPtr_buffer == IntPtr.Zero) {
        buffer = null;
      } else {
        // The caller gets a wrapper created with ownership set, so disposing it deletes that
        // native array.
        buffer = new CByteArray(cPtr_buffer, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public virtual void GetRectangle(out double x, out double y, out double width, out double height) {
    ModulePINVOKE.CSubtitleGraphicsBitmap_GetRectangle(swigCPtr, out x, out y, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSubtitleGraphicsBitmap_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleGraphicsBitmap_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleGraphicsBitmap_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleGraphicsBitmap_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object with no managed
  /// bookkeeping. Dispose never calls Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleGraphicsBitmap_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSubtitleGraphicsBitmap_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleGraphicsBitmap_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
