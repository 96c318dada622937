/*
 * Exposes a native SHA-1 hash object through the CHashAlgorithm API. Every method passes the
 * native pointer to a ModulePINVOKE entry point, then rethrows any exception the native side left
 * pending. One native object is held through two pointers: the derived pointer stored here and the
 * converted base pointer handed to CHashAlgorithm. Dispose releases the derived pointer first and
 * then chains to the base. Instances come from the CCryptoService constructor, or from Upcast,
 * which adopts an existing native object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public

class CSHA1 : CHashAlgorithm {
  /// <summary>
  /// Derived-class pointer; the HandleRef names this wrapper as its owner, so the wrapper stays
  /// reachable for the length of each native call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CSHA1_SWIGUpcast, while the unconverted pointer is
  /// kept here; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CSHA1(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSHA1_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CSHA1 obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call throwing here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed, so a second Dispose
  /// or a later finalizer call deletes nothing. swigCMemOwn is the field inherited from the base,
  /// so base.Dispose sees it already cleared. base.Dispose runs even when the handle was already
  /// zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSHA1(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so calls to it leave the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CSHA1 dibObject)
  {
  }

  /// <summary>
  /// Returns null for null input; otherwise the object's interface pointer is used as a CSHA1
  /// pointer as is, so the caller must pass an object whose native type really is this class.
  /// </summary>
  public static CSHA1 Upcast(CObject dibObject)
  {
    if (dibObject == null)
        return null;

    // Acquire comes first because the new wrapper is created as owner and will delete the native
    // object on Dispose, independently of the wrapper passed in.
    dibObject.Acquire();
    CSHA1 derivedObject = new CSHA1(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);

    return derivedObject;
  }
  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// If native construction leaves an exception pending, it is thrown after the wrapper already
  /// exists.
  /// </summary>
  public CSHA1(CCryptoService service) : this(ModulePINVOKE.new_CSHA1(CCryptoService.getCPtr(service)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetHashSize() {
    int ret = ModulePINVOKE.CSHA1_GetHashSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result ComputeHash(global::System.IntPtr input, int count, global::System.IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CSHA1_ComputeHash(swigCPtr, input, count, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two TransformBlock overloads call separate native entry points; this one also reports a
  /// byte count through bytesTransformed.
  /// </summary>
  public override Result TransformBlock(global::System.IntPtr input, int count, global::System.IntPtr output, int length, out int bytesTransformed) {
    Result ret = new Result(ModulePINVOKE.CSHA1_TransformBlock__SWIG_0(swigCPtr, input, count, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformBlock(global::System.IntPtr input, int count, global::System.IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CSHA1_TransformBlock__SWIG_1(swigCPtr, input, count, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pairing as TransformBlock: this overload reports bytesTransformed, the next one does not.
  /// </summary>
  public override Result TransformFinalBlock(global::System.IntPtr output, int length, out int bytesTransformed) {
    Result ret = new Result(ModulePINVOKE.CSHA1_TransformFinalBlock__SWIG_0(swigCPtr, output, length, out bytesTransformed), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result TransformFinalBlock(global::System.IntPtr output, int length) {
    Result ret = new Result(ModulePINVOKE.CSHA1_TransformFinalBlock__SWIG_1(swigCPtr, output, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
