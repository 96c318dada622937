/*
 * Wraps a native data reference over a CByteArray, which can be given with a length, and exposes
 * its buffer, data pointer, sizes and binary read or write through ModulePINVOKE. Ownership and
 * disposal follow the socket wrapper: a private swigCPtr sits beside the base pointer and is
 * deleted only when owned. Every call except GetData checks for a pending native exception and
 * rethrows it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBufferDataReference : CLinearDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CBufferDataReference_SWIGUpcast, and this type
  /// keeps the unconverted one in swigCPtr.
  /// </summary>
  public CBufferDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CBufferDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBufferDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only if it is owned, clearing the flag first so a second call cannot
  /// delete again. It zeroes the handle before the base releases its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBufferDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CBufferDataReference dibObject) {
  }

  /// <summary>
  /// Acquire is called before a second owning wrapper is made over the same interface pointer, so
  /// each wrapper holds its own claim. Null input returns null.
  /// </summary>
  public static CBufferDataReference Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    dibObject.Acquire();
    CBufferDataReference dibDerivedObject = new CBufferDataReference(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibDerivedObject);
    return dibDerivedObject;
  }

  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CBufferDataReference(CByteArray buffer) : this(ModulePINVOKE.new_CBufferDataReference__SWIG_1(CByteArray.getCPtr(buffer)), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The buffer handle and length are passed together to a separate native constructor from the one
  /// used by the single-argument form.
  /// </summary>
  public CBufferDataReference(CByteArray buffer, int length) : this(ModulePINVOKE.new_CBufferDataReference__SWIG_2(CByteArray.getCPtr(buffer), length), true) {
  if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBufferDataReference_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the returned CByteArray wrapper owns the pointer it was
  /// given.
  /// </summary>
  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CBufferDataReference_GetBuffer(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CBufferDataReference_SetBuffer(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetAvailableLength() {
    int ret = ModulePINVOKE.CBufferDataReference_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw native data pointer with no pending-exception check after the call, unlike the
  /// other members.
  /// </summary>
  public override IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CBufferDataReference_GetData(swigCPtr);
    return ret;
  }

  public override int GetSize() {
    int ret = ModulePINVOKE.CBufferDataReference_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CBufferDataReference_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CBufferDataReference_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native side once, when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CBufferDataReference_Type_get();
}

}
