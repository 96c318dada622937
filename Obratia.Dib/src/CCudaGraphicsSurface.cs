/*
 * Wraps a native CUDA-backed graphics surface as a CGraphicsSurface subclass, so surface code
 * using the base type reaches the CUDA implementation for locking, data pointer, length, stride
 * and size. A surface is built over a CUDA memory handle, with its dimensions given either as an
 * Area32 or as separate width and height, plus a stride and a length. The wrapper owns the native
 * object it creates. Pointer layout, disposal order and the error rethrow after native calls
 * follow the same pattern as the CUDA buffer wrapper above.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CCudaGraphicsSurface : CGraphicsSurface {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted for the CGraphicsSurface view, while swigCPtr keeps
  /// the CUDA surface pointer.
  /// </summary>
  public CCudaGraphicsSurface(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CCudaGraphicsSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCudaGraphicsSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is inherited from the base and cleared before base.Dispose runs, so this
  /// class issues the only native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCudaGraphicsSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CCudaGraphicsSurface dibObject) {
  }

  /// <summary>
  /// Wraps any CObject's interface pointer as an owning CUDA surface after acquiring the source,
  /// without any managed type check.
  /// </summary>
  public static CCudaGraphicsSurface Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CCudaGraphicsSurface retValue = new CCudaGraphicsSurface(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);

    return retValue;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Native type identifier, read once at class initialisation.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CCudaGraphicsSurface_Type_get();
  /// <summary>
  /// The size is passed as an Area32 through its native pointer; the next constructor takes width
  /// and height as plain ints instead.
  /// </summary>
  public CCudaGraphicsSurface(SWIGTYPE_p_Obratia__Dib__CCudaMemory memory, Area32 size, int stride, int length) : this(ModulePINVOKE.new_CCudaGraphicsSurface__SWIG_0(SWIGTYPE_p_Obratia__Dib__CCudaMemory.getCPtr(memory), Area32.getCPtr(size), stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CCudaGraphicsSurface(SWIGTYPE_p_Obratia__Dib__CCudaMemory memory, int width, int height, int stride, int length) : this(ModulePINVOKE.new_CCudaGraphicsSurface__SWIG_1(SWIGTYPE_p_Obratia__Dib__CCudaMemory.getCPtr(memory), width, height, stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCudaGraphicsSurface_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.CCudaGraphicsSurface_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.CCudaGraphicsSurface_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CCudaGraphicsSurface_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CCudaGraphicsSurface_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.CCudaGraphicsSurface_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Area32 GetSize() {
    // The native size result is wrapped as an owning Area32, so each call returns a new wrapper.
    Area32 ret = new Area32(ModulePINVOKE.CCudaGraphicsSurface_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CCudaMemory GetMemory() {
    IntPtr cPtr = ModulePINVOKE.CCudaGraphicsSurface_GetMemory(swigCPtr);
    // A zero pointer gives null; otherwise the memory handle is wrapped with ownership false.
    SWIGTYPE_p_Obratia__Dib__CCudaMemory ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CCudaMemory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the CUDA context and stream handles to the native surface.
  /// </summary>
  public void SetStream(SWIGTYPE_p_Obratia__Dib__CCudaContext context, SWIGTYPE_p_Obratia__Dib__CCudaStream stream) {
    ModulePINVOKE.CCudaGraphicsSurface_SetStream(swigCPtr, SWIGTYPE_p_Obratia__Dib__CCudaContext.getCPtr(context), SWIGTYPE_p_Obratia__Dib__CCudaStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
