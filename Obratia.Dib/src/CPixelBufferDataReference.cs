/*
 * Wraps a native pixel-buffer data reference in a managed class and forwards its queries and
 * stream I/O through ModulePINVOKE, using the native handle held in swigCPtr. Constructors either
 * adopt an existing native pointer or ask native code to build one over a CByteArray with a size
 * and a stride. Most calls check ModulePINVOKE.SWIGPendingException on return and rethrow any
 * exception that native code queued. Dispose deletes the native object only while this wrapper
 * still owns it, then clears the handle before the base class disposes its own part.
 */
using atomic = System.Threading;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPixelBufferDataReference : CPixelDataReference {
  /// <summary>
  /// Native pointer for this derived type, kept apart from the upcast pointer given to the base; it
  /// is set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CPixelBufferDataReference_SWIGUpcast, and
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CPixelBufferDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPixelBufferDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CPixelBufferDataReference obj) {
    // A null wrapper yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps concurrent Dispose calls from both reaching the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a repeated Dispose cannot delete
          // again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPixelBufferDataReference(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later Dispose calls skip this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so Upcast returns its new object unchanged.
  /// </summary>
  static public new void AutoUpcast(ref CPixelBufferDataReference dibObject)
  {
  }

  static public new CPixelBufferDataReference Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;
    // Acquire is called on the source before a new wrapper takes ownership of the pointer from
    // GetInterfaceCPtr, since that wrapper's Dispose will delete it.
    dibObject.Acquire();
    CPixelBufferDataReference upcastObject = new CPixelBufferDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

  /// <summary>
  /// Read once from native code when the class is initialised; it hides the base class Type.
  /// </summary>
  new public static readonly UInt32 Type = ModulePINVOKE.CPixelBufferDataReference_Type_get();
  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The size comes from an Area32 here; the next overload takes width and height separately.
  /// </summary>
  public CPixelBufferDataReference(CByteArray buffer, Area32 size, int stride) : this(ModulePINVOKE.new_CPixelBufferDataReference__SWIG_0(CByteArray.getCPtr(buffer), Area32.getCPtr(size), stride), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CPixelBufferDataReference(CByteArray buffer, int width, int height, int stride) : this(ModulePINVOKE.new_CPixelBufferDataReference__SWIG_1(CByteArray.getCPtr(buffer), width, height, stride), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPixelBufferDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CPixelBufferDataReference_GetBuffer(swigCPtr);
    // A zero pointer becomes null; any other pointer is wrapped with ownership, so disposing the
    // returned array deletes its native object.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer) {
    // The native result is wrapped with ownership, so the returned Result releases it when
    // disposed.
    Result ret = new Result(ModulePINVOKE.CPixelBufferDataReference_SetBuffer(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetStride() {
    int ret = ModulePINVOKE.CPixelBufferDataReference_GetStride(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Area32 GetArea() {
    Area32 ret = new Area32(ModulePINVOKE.CPixelBufferDataReference_GetArea(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other calls here, no pending-exception check follows this one.
  /// </summary>
  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CPixelBufferDataReference_GetData(swigCPtr);
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CPixelBufferDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CPixelBufferDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CPixelBufferDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CPixelBufferDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
