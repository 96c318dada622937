/*
 * Wraps a native OpenCL surface made of several memory planes as a CGraphicsSurface. Construction
 * takes a native array of COpenCLMemory planes together with a size, either as an Area32 or as
 * width and height, and Upcast gives another way to obtain one from a CObject. Lock, Unlock and
 * the size, stride, length and data queries are forwarded through swigCPtr, while GetPlanes and
 * GetPlane give non-owning access to the planes. Dispose deletes the native surface only when this
 * wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class COpenCLPlanarSurface : CGraphicsSurface {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base gets the pointer converted by COpenCLPlanarSurface_SWIGUpcast; swigCPtr keeps the
  /// unconverted one that this class's native calls expect.
  /// </summary>
  public COpenCLPlanarSurface(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.COpenCLPlanarSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null surface maps to a zero handle, so native functions can receive it without a separate
  /// check.
  /// </summary>
  public static HandleRef getCPtr(COpenCLPlanarSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before delete_COpenCLPlanarSurface and swigCPtr is then zeroed, all
  /// under lock(this), so repeated calls delete at most once; base.Dispose runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_COpenCLPlanarSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref COpenCLPlanarSurface dibObject)
  {
    if (dibObject == null) return;
  }
  
  /// <summary>
  /// Acquire runs on dibObject before its interface pointer is wrapped with ownership, so the
  /// returned surface deletes through its own native pointer when disposed; null gives null.
  /// </summary>
  public new static COpenCLPlanarSurface Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    COpenCLPlanarSurface result = new COpenCLPlanarSurface(dibObject.GetInterfaceCPtr().Handle, true);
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
  /// The planes array is passed to the native constructor as a raw pointer along with size, stride
  /// and length; the wrapper owns the resulting surface.
  /// </summary>
  public COpenCLPlanarSurface(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t planes, Area32 size, int stride, int length) : this(ModulePINVOKE.new_COpenCLPlanarSurface__SWIG_0(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t.getCPtr(planes), Area32.getCPtr(size), stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the Area32 overload, with width and height given as separate integers.
  /// </summary>
  public COpenCLPlanarSurface(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t planes, int width, int height, int stride, int length) : this(ModulePINVOKE.new_COpenCLPlanarSurface__SWIG_1(SWIGTYPE_p_Obratia__Dib__CArrayT_Obratia__Dib__COpenCLMemory_t.getCPtr(planes), width, height, stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Checked on the native object, so the answer reflects its native type rather than the managed
  /// wrapper's class.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.COpenCLPlanarSurface_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native lock result comes back as an owned Result; a pending native exception is thrown
  /// after it is wrapped.
  /// </summary>
  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.COpenCLPlanarSurface_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.COpenCLPlanarSurface_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the raw native pointer without wrapping it.
  /// </summary>
  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.COpenCLPlanarSurface_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.COpenCLPlanarSurface_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.COpenCLPlanarSurface_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owned Area32 around the size that native code returns.
  /// </summary>
  public override Area32 GetSize() {
    Area32 ret = new Area32(ModulePINVOKE.COpenCLPlanarSurface_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator is wrapped with cMemoryOwn false, so disposing it leaves the native enumerator
  /// in place; a zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t GetPlanes() {
    IntPtr cPtr = ModulePINVOKE.COpenCLPlanarSurface_GetPlanes(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__COpenCLMemory_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code as given, and a zero pointer comes back as null; the plane
  /// wrapper is non-owning.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLMemory GetPlane(int index) {
    IntPtr cPtr = ModulePINVOKE.COpenCLPlanarSurface_GetPlane(swigCPtr, index);
    SWIGTYPE_p_Obratia__Dib__COpenCLMemory ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLMemory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type id read from native code once, at class initialisation.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.COpenCLPlanarSurface_Type_get();
}

}
