/*
 * Wraps a native AFD metadata element that sits under COrderedMetadataElement. It keeps its own
 * derived pointer, while the base wrapper receives the pointer converted by
 * CAfdMetadata_SWIGUpcast. Accessors read and set the active format and aspect ratio bytes, and
 * the setters report a Result. GetLength, Read, Write and GetProperties override the base
 * element's hooks with native calls. A static helper returns description text for a raw AFD code,
 * and Type carries the native type id.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAfdMetadata : COrderedMetadataElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original.
  /// The ownership flag passed in lives in the base.
  /// </summary>
  public CAfdMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAfdMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAfdMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is the base class's field, so clearing it before delete_CAfdMetadata stops
  /// base.Dispose from deleting the same object again. base.Dispose runs even when this handle is
  /// already zero, which lets the base drop its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAfdMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The region is empty, so the reference is returned unchanged.
  /// </summary>
  public new static void AutoUpcast(ref CAfdMetadata dibObject) {
  #region dib_auto_upcasts
  #endregion
  }

  /// <summary>
  /// Acquires the source first because the new wrapper is created as owner and deletes natively on
  /// disposal.
  /// </summary>
  public new static CAfdMetadata Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CAfdMetadata ret = new CAfdMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Needs no instance. The returned string wrapper owns its native string, and a zero pointer
  /// gives null.
  /// </summary>
  public new static CString GetActiveFormatDescription(byte afd) {
    IntPtr cPtr = ModulePINVOKE.CAfdMetadata_GetActiveFormatDescription(afd);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
		CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new owned native element from another one; a null element is passed as a zero
  /// pointer.
  /// </summary>
  public CAfdMetadata(CAfdMetadata element) : this(ModulePINVOKE.new_CAfdMetadata__SWIG_0(CAfdMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CAfdMetadata() : this(ModulePINVOKE.new_CAfdMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetActiveFormat() {
    byte ret = ModulePINVOKE.CAfdMetadata_GetActiveFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native status is wrapped as owned by the returned Result, and a pending native exception
  /// takes precedence over it.
  /// </summary>
  public Result SetActiveFormat(byte value) {
    Result ret = new Result(ModulePINVOKE.CAfdMetadata_SetActiveFormat(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetAspectRatio() {
    byte ret = ModulePINVOKE.CAfdMetadata_GetAspectRatio(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAspectRatio(byte value) {
    Result ret = new Result(ModulePINVOKE.CAfdMetadata_SetAspectRatio(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CAfdMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both the reader's pointer and length go to the native read unchanged.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CAfdMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAfdMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CAfdMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base Type with this element's own id, read once at type initialization.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CAfdMetadata_Type_get();
}

}
