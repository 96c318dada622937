/*
 * Wraps a native metadata element that carries one integer hint. GetHint reads the hint, and
 * SetHint changes it and returns a Result. As a metadata element it reports a length, reads and
 * writes itself through binary reader and writer handles, and hands a property set to native code.
 * Besides wrapping an existing pointer, it can create a new native object, either with no
 * arguments or from another CHintMetadata.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CHintMetadata : CMetadataElement {
  /// <summary>
  /// This is the pointer typed as this class. The base class gets the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  public CHintMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CHintMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CHintMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing the flag under the lock before the delete keeps a second Dispose from freeing the
    // object again. The handle is zeroed either way.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CHintMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CHintMetadata dibObject) {

  }

  public static CHintMetadata Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired before its interface pointer is wrapped with ownership set, so
    // disposing the result deletes through that pointer.
    dibObject.Acquire();
    CHintMetadata upcastedObject = new CHintMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties { get { return Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The element's native pointer goes to the native constructor, and a null element becomes a zero
  /// pointer. The new wrapper owns the object it creates.
  /// </summary>
  public CHintMetadata(CHintMetadata element) : this(ModulePINVOKE.new_CHintMetadata__SWIG_0(CHintMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CHintMetadata() : this(ModulePINVOKE.new_CHintMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetHint() {
    int ret = ModulePINVOKE.CHintMetadata_GetHint(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetHint(int hint) {
    // Unlike GetHint, this returns the native Result, and the pending-exception check still runs
    // after it.
    Result ret = new Result(ModulePINVOKE.CHintMetadata_SetHint(swigCPtr, hint), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CHintMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader handle and length go to native code unchanged, and a null reader is passed as a
  /// zero pointer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CHintMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // A null writer is passed as a zero pointer. The Result owns the returned native value.
    Result ret = new Result(ModulePINVOKE.CHintMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CHintMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This value is read once from native code during static initialization and hides the base
  /// class's Type field.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CHintMetadata_Type_get();
}

}
