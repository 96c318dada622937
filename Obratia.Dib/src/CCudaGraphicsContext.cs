/*
 * Wraps a native CUDA graphics context as a CGraphicsContext subclass that creates CUDA-side
 * buffers and surfaces and exposes its underlying CUDA context and stream. An instance comes
 * either from Create with a compute index or from a constructor that takes existing context and
 * stream handles, and in both cases the wrapper owns the new native object. CreateBuffer and
 * CreateSurface give native code a zeroed unmanaged slot to fill with a new object pointer. In a
 * finally block they turn whatever ends up in that slot into an owning wrapper, or into null.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CCudaGraphicsContext : CGraphicsContext {
  private HandleRef swigCPtr;

  public CCudaGraphicsContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CCudaGraphicsContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCudaGraphicsContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes this class's native object before base.Dispose runs, with the inherited ownership flag
  /// already cleared so the base does not delete it a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCudaGraphicsContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CCudaGraphicsContext dibObject) {
  }

  public static CCudaGraphicsContext Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CCudaGraphicsContext retValue = new CCudaGraphicsContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);

    return retValue;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static readonly uint Type = ModulePINVOKE.CCudaGraphicsContext_Type_get();
  /// <summary>
  /// Returns null when the native factory gives a zero pointer. A pending native error still throws
  /// after the wrapper has been built.
  /// </summary>
  public static CCudaGraphicsContext Create(int computeIndex) {
    IntPtr cPtr = ModulePINVOKE.CCudaGraphicsContext_Create(computeIndex);
    CCudaGraphicsContext ret = (cPtr == IntPtr.Zero) ? null : new CCudaGraphicsContext(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a context over an existing CUDA context and stream; the next constructor omits the
  /// stream.
  /// </summary>
  public CCudaGraphicsContext(SWIGTYPE_p_Obratia__Dib__CCudaContext context, SWIGTYPE_p_Obratia__Dib__CCudaStream stream) : this(ModulePINVOKE.new_CCudaGraphicsContext__SWIG_0(SWIGTYPE_p_Obratia__Dib__CCudaContext.getCPtr(context), SWIGTYPE_p_Obratia__Dib__CCudaStream.getCPtr(stream)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CCudaGraphicsContext(SWIGTYPE_p_Obratia__Dib__CCudaContext context) : this(ModulePINVOKE.new_CCudaGraphicsContext__SWIG_1(SWIGTYPE_p_Obratia__Dib__CCudaContext.getCPtr(context)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result CreateBuffer(int length, out CGraphicsBuffer buffer) {
    // Eight bytes hold one native pointer on both 32-bit and 64-bit processes. Zeroing the slot
    // first means that if native code never writes it, IntPtr.Zero is read back and the out buffer
    // becomes null.
    IntPtr intPtrBuffer = Marshal.AllocHGlobal(8);
    // The HandleRef's wrapper object is the IntPtr itself, because the slot lives in unmanaged
    // memory with no managed owner.
    HandleRef refBuffer = new HandleRef(intPtrBuffer, intPtrBuffer);
    Marshal.WriteIntPtr(intPtrBuffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CCudaGraphicsContext_CreateBuffer(swigCPtr, length, refBuffer), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr outBufferCPtr = Marshal.ReadIntPtr(intPtrBuffer);
      Marshal.FreeHGlobal(intPtrBuffer);

      if (outBufferCPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        // The new object is wrapped as the base CGraphicsBuffer with ownership, then passed by
        // reference to CGraphicsBuffer.AutoUpcast, which may replace the reference.
        buffer = new CGraphicsBuffer(outBufferCPtr, true);
        CGraphicsBuffer.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Uses the same slot protocol as CreateBuffer, passing the CVideoProperties pointer alongside;
  /// the surface is wrapped as an owning CGraphicsSurface.
  /// </summary>
  public override Result CreateSurface(CVideoProperties properties, out CGraphicsSurface surface) {
    IntPtr intPtrSurface = Marshal.AllocHGlobal(8);
    HandleRef refSurface = new HandleRef(intPtrSurface, intPtrSurface);
    Marshal.WriteIntPtr(intPtrSurface, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CCudaGraphicsContext_CreateSurface(swigCPtr, CVideoProperties.getCPtr(properties), refSurface), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr outSurfaceCPtr = Marshal.ReadIntPtr(intPtrSurface);
      Marshal.FreeHGlobal(intPtrSurface);

      if (outSurfaceCPtr == IntPtr.Zero) {
        surface = null;
      } else {
        surface = new CGraphicsSurface(outSurfaceCPtr, true);
        CGraphicsSurface.AutoUpcast(ref surface);
      }
    }
  }

  public SWIGTYPE_p_Obratia__Dib__CCudaStream GetStream() {
    IntPtr cPtr = ModulePINVOKE.CCudaGraphicsContext_GetStream(swigCPtr);
    // A zero pointer gives null; otherwise the stream is wrapped with ownership false.
    SWIGTYPE_p_Obratia__Dib__CCudaStream ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CCudaStream(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CCudaContext GetContext() {
    IntPtr cPtr = ModulePINVOKE.CCudaGraphicsContext_GetContext(swigCPtr);
    // The context is returned the same way: null for a zero pointer, otherwise wrapped without
    // ownership.
    SWIGTYPE_p_Obratia__Dib__CCudaContext ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CCudaContext(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
