/*
 * Wraps a native graphics buffer built on an OpenCL memory object, giving managed code calls to
 * lock and unlock it, read its data pointer and length, get its memory and set its command queue.
 * Each instance keeps its own native pointer in swigCPtr, and the base class holds the upcast
 * pointer to the same object. Most calls pass swigCPtr to ModulePINVOKE and then rethrow any
 * exception the native side left pending. The cMemoryOwn flag decides whether Dispose deletes the
 * native object.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class COpenCLGraphicsBuffer : CGraphicsBuffer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer so it can use the object as its base type, while
  /// swigCPtr keeps the derived pointer for this class's native calls.
  /// </summary>
  public COpenCLGraphicsBuffer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.COpenCLGraphicsBuffer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(COpenCLGraphicsBuffer obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn before deleting and zeroing the handle afterwards means a second
    // Dispose skips the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_COpenCLGraphicsBuffer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static readonly uint Type = ModulePINVOKE.COpenCLGraphicsBuffer_Type_get();

  public static void AutoUpcast(ref COpenCLGraphicsBuffer dibObject) {
  }

  public static COpenCLGraphicsBuffer Upcast(CObject dibObject) {
    if (dibObject == null) {
      return (COpenCLGraphicsBuffer)null;
    }
    // The source object is acquired before an owning wrapper is made, because that wrapper's
    // Dispose deletes the pointer it holds.
    dibObject.Acquire();
    var ret = new COpenCLGraphicsBuffer(dibObject.GetInterfaceCPtr().Handle, true);
    // AutoUpcast has an empty body, so ret comes back unchanged.
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties
  {
    get
    {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.COpenCLGraphicsBuffer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public COpenCLGraphicsBuffer(SWIGTYPE_p_Obratia__Dib__COpenCLMemory memory, int length) : this(ModulePINVOKE.new_COpenCLGraphicsBuffer(SWIGTYPE_p_Obratia__Dib__COpenCLMemory.getCPtr(memory), length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.COpenCLGraphicsBuffer_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.COpenCLGraphicsBuffer_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.COpenCLGraphicsBuffer_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.COpenCLGraphicsBuffer_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__COpenCLMemory GetMemory() {
    IntPtr cPtr = ModulePINVOKE.COpenCLGraphicsBuffer_GetMemory(swigCPtr);
    // A zero pointer becomes null. The wrapper does not own the memory, so disposing it leaves the
    // buffer's memory alone.
    SWIGTYPE_p_Obratia__Dib__COpenCLMemory ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLMemory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCommandQueue(SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue queue) {
    ModulePINVOKE.COpenCLGraphicsBuffer_SetCommandQueue(swigCPtr, SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue.getCPtr(queue));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
