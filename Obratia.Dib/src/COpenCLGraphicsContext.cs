/*
 * Wraps a native OpenCL graphics context behind the CGraphicsContext base class. The derived
 * native pointer is kept in swigCPtr, while the base class holds the same pointer upcast to its
 * own type. Instances come from Create, from the two constructors that take native context and
 * queue handles, or from Upcast on an existing CObject. Most native calls are followed by a check
 * of ModulePINVOKE.SWIGPendingException, which rethrows in managed code any error the native side
 * raised. CreateBuffer and CreateSurface receive native out-pointers through a small unmanaged
 * cell and wrap what comes back as owned managed objects.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class COpenCLGraphicsContext : CGraphicsContext {
  /// <summary>
  /// Pointer to the native object typed as this class; the base class keeps its own upcast copy,
  /// and swigCPtr is what every native call in this class uses.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The base is handed the pointer converted by COpenCLGraphicsContext_SWIGUpcast, while swigCPtr
  /// keeps the unconverted one; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public COpenCLGraphicsContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.COpenCLGraphicsContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null object yields a zero handle, so a missing context can be passed to native functions
  /// without a separate null check.
  /// </summary>
  public static HandleRef getCPtr(COpenCLGraphicsContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under lock(this), swigCMemOwn is cleared before delete_COpenCLGraphicsContext and swigCPtr is
  /// then zeroed, so a repeated Dispose skips the delete; base.Dispose runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_COpenCLGraphicsContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static void AutoUpcast(ref COpenCLGraphicsContext dibObject)
  {
    if (dibObject == null) return;
  }
  
  /// <summary>
  /// Acquire is called on dibObject before its interface pointer is wrapped with cMemoryOwn true,
  /// so the result owns what it wraps and passes it to the native delete when disposed; a null
  /// input gives null.
  /// </summary>
  public new static COpenCLGraphicsContext Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    COpenCLGraphicsContext result = new COpenCLGraphicsContext(dibObject.GetInterfaceCPtr().Handle, true);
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
  /// A zero pointer from the native side gives null instead of a wrapper; a non-zero one is wrapped
  /// as owned, and a pending native exception is thrown after wrapping.
  /// </summary>
  public static COpenCLGraphicsContext Create(int computeIndex) {
    IntPtr cPtr = ModulePINVOKE.COpenCLGraphicsContext_Create(computeIndex);
    COpenCLGraphicsContext ret = (cPtr == IntPtr.Zero) ? null : new COpenCLGraphicsContext(cPtr, true);
    AutoUpcast(ref ret); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both handles go to the native constructor as raw pointers, and the new wrapper owns the native
  /// graphics context that results.
  /// </summary>
  public COpenCLGraphicsContext(SWIGTYPE_p_Obratia__Dib__COpenCLContext context, SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue queue) : this(ModulePINVOKE.new_COpenCLGraphicsContext__SWIG_0(SWIGTYPE_p_Obratia__Dib__COpenCLContext.getCPtr(context), SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue.getCPtr(queue)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like the two-argument constructor, but only the context handle is passed to native code.
  /// </summary>
  public COpenCLGraphicsContext(SWIGTYPE_p_Obratia__Dib__COpenCLContext context) : this(ModulePINVOKE.new_COpenCLGraphicsContext__SWIG_1(SWIGTYPE_p_Obratia__Dib__COpenCLContext.getCPtr(context)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result CreateBuffer(int length, out CGraphicsBuffer buffer) {
    // An unmanaged 8-byte cell receives the native out-pointer; 8 bytes is enough for a pointer in
    // both 32-bit and 64-bit processes.
    IntPtr p_buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_cast_p_buffer = new HandleRef(p_buffer, p_buffer);
    // The cell is zeroed first so that, if the native call leaves it untouched, the finally block
    // reads zero and sets buffer to null.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(p_buffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.COpenCLGraphicsContext_CreateBuffer(swigCPtr, length, swig_cast_p_buffer), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr p_dibObject_buffer = System.Runtime.InteropServices.Marshal.ReadIntPtr(p_buffer);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(p_buffer);
      if (p_dibObject_buffer == IntPtr.Zero) {
        buffer = null;
      } else {
        // The buffer is wrapped with ownership, so disposing it deletes the native buffer.
        buffer = new CGraphicsBuffer(p_dibObject_buffer, true);
         CGraphicsBuffer.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Uses the same out-pointer cell handling as CreateBuffer; a non-zero result is wrapped as an
  /// owned CGraphicsSurface, and zero gives null.
  /// </summary>
  public override Result CreateSurface(CVideoProperties properties, out CGraphicsSurface surface) {
    IntPtr p_surface = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef swig_cast_p_surface = new HandleRef(p_surface, p_surface);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(p_surface, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.COpenCLGraphicsContext_CreateSurface(swigCPtr, CVideoProperties.getCPtr(properties), swig_cast_p_surface), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr p_dibObject_surface = System.Runtime.InteropServices.Marshal.ReadIntPtr(p_surface);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(p_surface);
      if (p_dibObject_surface == IntPtr.Zero) {
        surface = null;
      } else {
        surface = new CGraphicsSurface(p_dibObject_surface, true);
         CGraphicsSurface.AutoUpcast(ref surface);
      }
    }
  }

  /// <summary>
  /// The wrapper is built with cMemoryOwn false, so disposing it leaves the native context in
  /// place; a zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLContext GetContext() {
    IntPtr cPtr = ModulePINVOKE.COpenCLGraphicsContext_GetContext(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__COpenCLContext ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLContext(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning like GetContext: disposing the returned wrapper does not delete the native queue.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue GetCommandQueue() {
    IntPtr cPtr = ModulePINVOKE.COpenCLGraphicsContext_GetCommandQueue(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__COpenCLCommandQueue(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type id read from native code once, at class initialisation.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.COpenCLGraphicsContext_Type_get();
}

}
