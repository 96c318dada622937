/*
 * Wraps a native crypto transform object in a managed class and forwards each query and
 * block-transform call through ModulePINVOKE with the native pointer it holds. The wrapper keeps a
 * HandleRef and an ownership flag, both set at construction. Dispose, whether called directly or
 * by the finalizer, deletes the native object only when that flag is set, then clears the handle.
 * After each native call that checks for one, a pending native error is rethrown as a managed
 * exception before any result is returned. Upcast builds a new owning wrapper from any CObject's
 * interface pointer after calling Acquire on the source.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CCryptoTransform : CObject, IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected while
  /// a native call that received the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; it is cleared once that
  /// delete has been issued.
  /// </summary>
  protected bool swigCMemOwn;

  public CCryptoTransform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCryptoTransform obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed side throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCryptoTransform() {
    // On the finalizer path disposing is false, but the native delete still runs if this wrapper
    // owns the object.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object has already been released here, so the finalizer is no longer needed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises concurrent Dispose calls. The flag is cleared before the delete and the
    // handle is zeroed afterwards, so a repeated call finds a zero handle and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCryptoTransform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for this object's CObject interface pointer. Pairing that pointer with this
    // keeps the wrapper alive while the pointer is in use.
    return new HandleRef(this, ModulePINVOKE.CCryptoTransform_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Does nothing in this class; the reference is left as it is.
  /// </summary>
  public static void AutoUpcast(ref CCryptoTransform dibObject) {
  }

  public static CCryptoTransform Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire is called on the source first. Only then is a wrapper made with ownership set, so
    // the new wrapper's Dispose will later call the native delete on a pointer the source also
    // still holds. No managed type check is made on the source.
    dibObject.Acquire();
    CCryptoTransform retValue = new CCryptoTransform(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);

    return retValue;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public virtual bool CanReuseTransform() {
    bool ret = ModulePINVOKE.CCryptoTransform_CanReuseTransform(swigCPtr);
    // A native error left pending by the call is rethrown here as a managed exception, so ret is
    // never returned when one occurred; the same check follows the native calls below.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool CanTransformMultipleBlocks() {
    bool ret = ModulePINVOKE.CCryptoTransform_CanTransformMultipleBlocks(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetInputBlockSize() {
    int ret = ModulePINVOKE.CCryptoTransform_GetInputBlockSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetOutputBlockSize() {
    int ret = ModulePINVOKE.CCryptoTransform_GetOutputBlockSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the raw input and output pointers and their sizes straight to native code, with no
  /// copying or bounds checks on the managed side. The Result wrapper takes ownership of the native
  /// result, and the transformed count comes back through bytesTransformed.
  /// </summary>
  public virtual Result TransformBlock(IntPtr input, int count, IntPtr output, int length, out int bytesTransformed) {
    Result ret = new Result(ModulePINVOKE.CCryptoTransform_TransformBlock__SWIG_0(swigCPtr, input, count, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same call as above, without the bytesTransformed out-parameter.
  /// </summary>
  public virtual Result TransformBlock(IntPtr input, int count, IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CCryptoTransform_TransformBlock__SWIG_1(swigCPtr, input, count, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The final-block variant receives only an output pointer and its length; no input pointer is
  /// passed.
  /// </summary>
  public virtual Result TransformFinalBlock(IntPtr output, int length, out int bytesTransformed) {
    Result ret = new Result(ModulePINVOKE.CCryptoTransform_TransformFinalBlock__SWIG_0(swigCPtr, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result TransformFinalBlock(IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CCryptoTransform_TransformFinalBlock__SWIG_1(swigCPtr, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CCryptoTransform_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCryptoTransform_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CCryptoTransform_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    
    IntPtr cPtr = ModulePINVOKE.CCryptoTransform_ToString(swigCPtr);
    // A zero pointer yields null; otherwise the CString wrapper owns the returned native string
    // and is passed to AutoUpcast by reference.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release forward paired native calls, and GetReferences reads the current count.
  /// Upcast depends on Acquire before it hands out an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CCryptoTransform_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CCryptoTransform_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CCryptoTransform_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
