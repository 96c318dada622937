/*
 * Wraps a native CUDA-backed graphics buffer as a CGraphicsBuffer subclass, so code written
 * against the base type reaches the CUDA implementation through the overridden Lock, Unlock,
 * GetData and GetLength. Each instance keeps its own native pointer, while the base receives that
 * pointer after CCudaGraphicsBuffer_SWIGUpcast converts it. Disposal deletes the native object
 * through this class first and then lets the base run its own cleanup.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CCudaGraphicsBuffer : CGraphicsBuffer {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the converted pointer for its CGraphicsBuffer view, while swigCPtr keeps the
  /// original pointer for the calls specific to this class.
  /// </summary>
  public CCudaGraphicsBuffer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CCudaGraphicsBuffer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCudaGraphicsBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is inherited from the base. Clearing it here, before base.Dispose runs,
  /// means the base sees the object as no longer owned, so the delete is issued only once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCudaGraphicsBuffer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CCudaGraphicsBuffer dibObject) {
  }

  public static CCudaGraphicsBuffer Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquires the source and then wraps its interface pointer as an owning CCudaGraphicsBuffer,
    // without any managed check that the object is a CUDA buffer.
    dibObject.Acquire();
    CCudaGraphicsBuffer retValue = new CCudaGraphicsBuffer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);

    return retValue;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Native type identifier, read once when the class is initialised.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CCudaGraphicsBuffer_Type_get();
  /// <summary>
  /// Creates a new native buffer over the given CUDA memory and length; the wrapper owns it because
  /// true is passed to the pointer constructor.
  /// </summary>
  public CCudaGraphicsBuffer(SWIGTYPE_p_Obratia__Dib__CCudaMemory memory, int length) : this(ModulePINVOKE.new_CCudaGraphicsBuffer(SWIGTYPE_p_Obratia__Dib__CCudaMemory.getCPtr(memory), length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CCudaGraphicsBuffer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Lock() {
    Result ret = new Result(ModulePINVOKE.CCudaGraphicsBuffer_Lock(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void Unlock() {
    ModulePINVOKE.CCudaGraphicsBuffer_Unlock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CCudaGraphicsBuffer_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CCudaGraphicsBuffer_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CCudaMemory GetMemory() {
    IntPtr cPtr = ModulePINVOKE.CCudaGraphicsBuffer_GetMemory(swigCPtr);
    // A zero pointer gives null. Otherwise the memory handle is wrapped with ownership false,
    // since it belongs to the buffer and not to the caller.
    SWIGTYPE_p_Obratia__Dib__CCudaMemory ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CCudaMemory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the CUDA context and stream handles to the native buffer.
  /// </summary>
  public void SetStream(SWIGTYPE_p_Obratia__Dib__CCudaContext context, SWIGTYPE_p_Obratia__Dib__CCudaStream stream) {
    ModulePINVOKE.CCudaGraphicsBuffer_SetStream(swigCPtr, SWIGTYPE_p_Obratia__Dib__CCudaContext.getCPtr(context), SWIGTYPE_p_Obratia__Dib__CCudaStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
