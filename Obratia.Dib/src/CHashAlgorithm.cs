/*
 * Wraps a native hash algorithm that derives from CCryptoTransform and exposes its algorithm
 * identifier, its native hash context, its sizes and its computed hash. Data can be hashed in one
 * call with ComputeHash, or fed in pieces through TransformBlock and finished with
 * TransformFinalBlock. All of these take raw addresses with explicit counts, so the memory they
 * point to must stay valid and unmoved for the whole call. No constructor here creates a new
 * native object; instances come only from an existing pointer or from Upcast.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CHashAlgorithm : CCryptoTransform {
  /// <summary>
  /// This is the pointer typed as this class. The base class receives the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  public CHashAlgorithm(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CHashAlgorithm_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CHashAlgorithm obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The flag is cleared before the delete so a second Dispose skips it. The handle is then
    // zeroed and base.Dispose runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CHashAlgorithm(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CHashAlgorithm dibObject) {

  }

  public static CHashAlgorithm Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired before its interface pointer is wrapped as owned, so disposing the
    // new wrapper deletes through that pointer.
    dibObject.Acquire();
    CHashAlgorithm upcastedObject = new CHashAlgorithm(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties { get { return Dib.Module.DebugProperties.Create(this); } }

  public SWIGTYPE_p_ALG_ID GetAlgorithm() {
    // The returned pointer is wrapped as owned without a zero check. In contrast, GetHash returns
    // null for a zero pointer.
    SWIGTYPE_p_ALG_ID ret = new SWIGTYPE_p_ALG_ID(ModulePINVOKE.CHashAlgorithm_GetAlgorithm(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_HCRYPTHASH GetContext() {
    // The context wrapper is owned and is built with no zero check, as in GetAlgorithm.
    SWIGTYPE_p_HCRYPTHASH ret = new SWIGTYPE_p_HCRYPTHASH(ModulePINVOKE.CHashAlgorithm_GetContext(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashSize() {
    int ret = ModulePINVOKE.CHashAlgorithm_GetHashSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetInputBlockSize() {
    int ret = ModulePINVOKE.CHashAlgorithm_GetInputBlockSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetOutputBlockSize() {
    int ret = ModulePINVOKE.CHashAlgorithm_GetOutputBlockSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CByteArray GetHash() {
    IntPtr cPtr = ModulePINVOKE.CHashAlgorithm_GetHash(swigCPtr);
    // A zero pointer gives null. Otherwise the caller receives an owning byte array wrapper.
    // AutoUpcast is called in both cases.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ComputeHash(IntPtr input, int count, IntPtr output, int length) {
    // input and count describe the source memory, and output and length describe the destination.
    // The addresses go to native code as plain pointers, so pinned or unmanaged memory is needed.
    Result ret = new Result(ModulePINVOKE.CHashAlgorithm_ComputeHash(swigCPtr, input, count, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformBlock(IntPtr input, int count, IntPtr output, int length, out int bytesTransformed) {
    // This overload also reports through bytesTransformed how many bytes native code handled. The
    // overload below returns only the Result.
    Result ret = new Result(ModulePINVOKE.CHashAlgorithm_TransformBlock__SWIG_0(swigCPtr, input, count, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformBlock(IntPtr input, int count, IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CHashAlgorithm_TransformBlock__SWIG_1(swigCPtr, input, count, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformFinalBlock(IntPtr output, int length, out int bytesTransformed) {
    // The final block takes no input arguments, only an output address and its length. This
    // overload also reports bytesTransformed.
    Result ret = new Result(ModulePINVOKE.CHashAlgorithm_TransformFinalBlock__SWIG_0(swigCPtr, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformFinalBlock(IntPtr output, int length) {
    // This is the same call without the byte count, and it returns only the Result.
    Result ret = new Result(ModulePINVOKE.CHashAlgorithm_TransformFinalBlock__SWIG_1(swigCPtr, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
