/*
 * Wraps a native MD5 hasher so managed code can query its hash size, hash a whole buffer, or feed
 * data in blocks and finish with a final block. Each call passes the held native pointer to
 * ModulePINVOKE, then rethrows any exception the native side left pending. A managed exception
 * therefore appears only after the native call has returned. CreateHashFromFilename needs no
 * instance and hands back its byte array through an unmanaged out slot.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMD5 : CHashAlgorithm {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CMD5_SWIGUpcast, while this class keeps the
  /// unconverted pointer for its own calls, so the two handles may hold different addresses.
  /// </summary>
  public CMD5(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMD5_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMD5 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the ownership flag before the native delete and zeroing the handle afterwards make
  /// repeat calls harmless, because a second call sees a zero handle and goes straight to
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMD5(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMD5 dibObject) {
  }

  /// <summary>
  /// Performs no type check, so the caller must pass an object whose native object is an MD5
  /// hasher. Acquire runs before the second owning wrapper is built over the same native object, so
  /// the source keeps its own hold.
  /// </summary>
  public static CMD5 Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMD5 res = new CMD5(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref res); 
    return res;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  public CMD5(CCryptoService service) : this(ModulePINVOKE.new_CMD5(CCryptoService.getCPtr(service)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetHashSize() {
    int ret = ModulePINVOKE.CMD5_GetHashSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Result CreateHashFromFilename(string filename, out CByteArray hash) {
    // The 8-byte slot is large enough for a pointer in a 32- or 64-bit process, and zeroing it
    // first means a slot native code never wrote reads back as null.
    IntPtr swig_ptrTo_hash = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTo_hash_h = new HandleRef(swig_ptrTo_hash, swig_ptrTo_hash);
    Marshal.WriteIntPtr(swig_ptrTo_hash, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMD5_CreateHashFromFilename(filename, swig_ptrTo_hash_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr p = Marshal.ReadIntPtr(swig_ptrTo_hash);
      Marshal.FreeHGlobal(swig_ptrTo_hash);
      if (p == IntPtr.Zero) hash = null;
      else {
        hash = new CByteArray(p, true);
        CByteArray.AutoUpcast(ref hash); 
      }
    }
  }

  public override Result ComputeHash(IntPtr input, int count, IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CMD5_ComputeHash(swigCPtr, input, count, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload also reports the processed byte count through bytesTransformed, which the
  /// overload below does not return.
  /// </summary>
  public override Result TransformBlock(IntPtr input, int count, IntPtr output, int length, out int bytesTransformed) {
    Result ret = new Result(ModulePINVOKE.CMD5_TransformBlock__SWIG_0(swigCPtr, input, count, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformBlock(IntPtr input, int count, IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CMD5_TransformBlock__SWIG_1(swigCPtr, input, count, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformFinalBlock(IntPtr output, int length, out int bytesTransformed) {
    Result ret = new Result(ModulePINVOKE.CMD5_TransformFinalBlock__SWIG_0(swigCPtr, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformFinalBlock(IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CMD5_TransformFinalBlock__SWIG_1(swigCPtr, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
