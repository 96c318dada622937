/*
 * Wraps a native OpenCL surface, which is a 2D pixel area over an OpenCL memory object with a
 * stride and a length. Besides size, type and lock queries, it queues pixel transfers between a
 * CPixelDataReference and the surface on a command queue, and copies to a cl_mem. Each native call
 * is followed by a check that rethrows any exception raised natively. Enqueue results are event
 * wrappers that do not own their native events, and the surface deletes its own native object only
 * when it owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class COpenCLSurface : CGraphicsSurface {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to CGraphicsSurface and the raw pointer stays here, so overridden
  /// calls use this class's view of the native object.
  /// </summary>
  public COpenCLSurface(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.COpenCLSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing surface goes to native code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(COpenCLSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~COpenCLSurface() {
    Dispose();
  }

  /// <summary>
  /// The finalizer and callers share this path. Clearing ownership and zeroing the handle keep the
  /// native delete to one run even if Dispose runs twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_COpenCLSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The size comes in as an Area32 and is passed by its native pointer. The wrapper takes
  /// ownership of the result.
  /// </summary>
  public COpenCLSurface(SWIGTYPE_p_Obratia__Dib__COpenCLMemory memory, Area32 size, int stride, int length) : this(ModulePINVOKE.new_COpenCLSurface__SWIG_0(SWIGTYPE_p_Obratia__Dib__COpenCLMemory.getCPtr(memory), Area32.getCPtr(size), stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload does the same with the width and height passed separately, through a second
  /// native entry point.
  /// </summary>
  public COpenCLSurface(SWIGTYPE_p_Obratia__Dib__COpenCLMemory memory, int width, int height, int stride, int length) : this(ModulePINVOKE.new_COpenCLSurface__SWIG_1(SWIGTYPE_p_Obratia__Dib__COpenCLMemory.getCPtr(memory), width, height, stride, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.COpenCLSurface_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Area32 GetSize() {
    // The Area32 is wrapped with ownership true, so the caller's copy is freed when it is
    // disposed.
    Area32 ret = new Area32(ModulePINVOKE.COpenCLSurface_GetSize(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Lock() {
    // The Result is owned by the returned wrapper.
    Result ret = new Result(ModulePINVOKE.COpenCLSurface_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.COpenCLSurface_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__COpenCLMemory GetMemory() {
    IntPtr cPtr = ModulePINVOKE.COpenCLSurface_GetMemory(swigCPtr);
    // A zero pointer gives null. Otherwise the memory wrapper does not own the native memory, so
    // disposing it has no effect on the surface.
    SWIGTYPE_p_Obratia__Dib__COpenCLMemory ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLMemory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This queues a write from dataReference into the surface on the given queue, to start after the
  /// events in waitList. The returned event is not owned by the wrapper, and a zero pointer gives
  /// null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLEvent EnqueueWrite(SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue queue, CPixelDataReference dataReference, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t waitList) {
    IntPtr cPtr = ModulePINVOKE.COpenCLSurface_EnqueueWrite__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue.getCPtr(queue), CPixelDataReference.getCPtr(dataReference), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t.getCPtr(waitList));
    SWIGTYPE_p_Obratia__Dib__COpenCLEvent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLEvent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above, but with no wait list, through a separate native entry point.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLEvent EnqueueWrite(SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue queue, CPixelDataReference dataReference) {
    IntPtr cPtr = ModulePINVOKE.COpenCLSurface_EnqueueWrite__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue.getCPtr(queue), CPixelDataReference.getCPtr(dataReference));
    SWIGTYPE_p_Obratia__Dib__COpenCLEvent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLEvent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This queues a read from the surface into dataReference on the given queue, after the events in
  /// waitList. The event wrapper does not own the native event.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLEvent EnqueueRead(SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue queue, CPixelDataReference dataReference, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t waitList) {
    IntPtr cPtr = ModulePINVOKE.COpenCLSurface_EnqueueRead__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue.getCPtr(queue), CPixelDataReference.getCPtr(dataReference), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__COpenCLEvent_t.getCPtr(waitList));
    SWIGTYPE_p_Obratia__Dib__COpenCLEvent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLEvent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above, but with no wait list.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLEvent EnqueueRead(SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue queue, CPixelDataReference dataReference) {
    IntPtr cPtr = ModulePINVOKE.COpenCLSurface_EnqueueRead__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue.getCPtr(queue), CPixelDataReference.getCPtr(dataReference));
    SWIGTYPE_p_Obratia__Dib__COpenCLEvent ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLEvent(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every argument goes to native code as a raw pointer, and arg2 is a pointer to an event
  /// pointer. The call's status comes back as an owned Result.
  /// </summary>
  public Result CopyBuffer(COpenCLGraphicsContext context, SWIGTYPE_p__cl_mem memory, SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent arg2) {
    Result ret = new Result(ModulePINVOKE.COpenCLSurface_CopyBuffer(swigCPtr, COpenCLGraphicsContext.getCPtr(context), SWIGTYPE_p__cl_mem.getCPtr(memory), SWIGTYPE_p_p_Obratia__Dib__COpenCLEvent.getCPtr(arg2)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code. Pass it to IsType to check for this class.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.COpenCLSurface_Type_get();
}

}
