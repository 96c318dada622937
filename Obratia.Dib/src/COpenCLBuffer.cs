/*
 * Wraps a native OpenCL buffer so managed code can create one over a memory object, test its type
 * id, lock and unlock it, and read back its memory. Every method calls ModulePINVOKE with the
 * stored handle and then rethrows any exception that was recorded natively during that call. The
 * wrapper deletes the native object only if it owns it, then hands off to the base class.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class COpenCLBuffer : CGraphicsBuffer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer after the upcast call, while this class keeps the raw one, so
  /// each class in the chain reaches native code through its own pointer.
  /// </summary>
  public COpenCLBuffer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.COpenCLBuffer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, so callers can pass it straight to native calls.
  /// </summary>
  public static HandleRef getCPtr(COpenCLBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~COpenCLBuffer() {
    Dispose();
  }

  /// <summary>
  /// Both explicit calls and the finalizer run this. swigCMemOwn is cleared before the delete and
  /// the handle is then zeroed, so a second call skips the native delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_COpenCLBuffer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Ownership true makes Dispose delete the new native buffer.
  /// </summary>
  public COpenCLBuffer(SWIGTYPE_p_Obratia__Dib__COpenCLMemory memory, int length) : this(ModulePINVOKE.new_COpenCLBuffer(SWIGTYPE_p_Obratia__Dib__COpenCLMemory.getCPtr(memory), length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.COpenCLBuffer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.COpenCLBuffer_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.COpenCLBuffer_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__COpenCLMemory GetMemory() {
    IntPtr cPtr = ModulePINVOKE.COpenCLBuffer_GetMemory(swigCPtr);
    // The memory wrapper is made with ownership false, so disposing it leaves the native memory to
    // this buffer. A zero pointer becomes null.
    SWIGTYPE_p_Obratia__Dib__COpenCLMemory ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLMemory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is read once from native code when the class is first used, and it is the value to pass
  /// to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.COpenCLBuffer_Type_get();
}

}
