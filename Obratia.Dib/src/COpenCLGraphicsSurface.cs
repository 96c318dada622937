/*
 * Wraps a native OpenCL-backed graphics surface as a CGraphicsSurface and forwards surface queries
 * and the Lock/Unlock pair to native functions through swigCPtr. A surface is built over an
 * existing COpenCLMemory, with its size given either as an Area32 or as width and height, or it is
 * obtained from a CObject by Upcast. After most native calls, a pending native exception is
 * rethrown in managed code. Dispose deletes the native surface only when this wrapper owns it, and
 * GetMemory hands out a non-owning wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class COpenCLGraphicsSurface : CGraphicsSurface {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base receives the pointer converted by COpenCLGraphicsSurface_SWIGUpcast; swigCPtr keeps
  /// the unconverted one for this class's own native calls.
  /// </summary>
  public COpenCLGraphicsSurface(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.COpenCLGraphicsSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(COpenCLGraphicsSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing swigCPtr under the lock means a second
  /// Dispose deletes nothing; base.Dispose still runs each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_COpenCLGraphicsSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref COpenCLGraphicsSurface dibObject)
  {
    if (dibObject == null) return;
  }
  
  /// <summary>
  /// dibObject is acquired before its interface pointer is wrapped as owned, so disposing the
  /// result goes through delete_COpenCLGraphicsSurface; null in gives null out.
  /// </summary>
  public new static COpenCLGraphicsSurface Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    COpenCLGraphicsSurface result = new COpenCLGraphicsSurface(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  
  public object DebugProperties
  {
    get
    {
       return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The memory and size pointers, stride and length are passed to the native constructor
  /// unchanged, and the wrapper owns the surface it creates.
  /// </summary>
  public COpenCLGraphicsSurface(SWIGTYPE_p_Obratia__Dib__COpenCLMemory memory, Area32 size, int stride, int length) : this(ModulePINVOKE.new_COpenCLGraphicsSurface__SWIG_0(SWIGTYPE_p_Obratia__Dib__COpenCLMemory.getCPtr(memory), Area32.getCPtr(size), stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the Area32 overload, with width and height passed as separate integers.
  /// </summary>
  public COpenCLGraphicsSurface(SWIGTYPE_p_Obratia__Dib__COpenCLMemory memory, int width, int height, int stride, int length) : this(ModulePINVOKE.new_COpenCLGraphicsSurface__SWIG_1(SWIGTYPE_p_Obratia__Dib__COpenCLMemory.getCPtr(memory), width, height, stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The answer comes from the native object, so a type id such as Type is checked against the
  /// native type rather than the managed class.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.COpenCLGraphicsSurface_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped as an owned Result, and a pending native exception is rethrown
  /// after wrapping.
  /// </summary>
  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.COpenCLGraphicsSurface_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.COpenCLGraphicsSurface_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the raw native pointer without wrapping it.
  /// </summary>
  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.COpenCLGraphicsSurface_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.COpenCLGraphicsSurface_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.COpenCLGraphicsSurface_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owned Area32 wrapping the size that the native side reports.
  /// </summary>
  public override Area32 GetSize() {
    Area32 ret = new Area32(ModulePINVOKE.COpenCLGraphicsSurface_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with cMemoryOwn false, so disposing the result leaves the native memory in place; zero
  /// gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLMemory GetMemory() {
    IntPtr cPtr = ModulePINVOKE.COpenCLGraphicsSurface_GetMemory(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__COpenCLMemory ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLMemory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the queue's native pointer is sent; nothing is stored on the managed side.
  /// </summary>
  public void SetCommandQueue(SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue queue) {
    ModulePINVOKE.COpenCLGraphicsSurface_SetCommandQueue(swigCPtr, SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue.getCPtr(queue));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type id read from native code once, at class initialisation.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.COpenCLGraphicsSurface_Type_get();
}

}
