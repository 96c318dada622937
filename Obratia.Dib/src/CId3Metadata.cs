/*
 * Wraps a native metadata element that carries a tag and a 64-bit offset, and supplies
 * CMetadataElement's length, read, write and property overrides. The constructor gives the base an
 * upcast pointer and keeps the original in its own swigCPtr, so two handles refer to one native
 * object, while ownership lives in the inherited swigCMemOwn flag. Each method calls ModulePINVOKE
 * with this class's pointer and turns a queued native exception into a thrown one. Three
 * constructors create a new native object: a copy, a default, and one built from a tag.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CId3Metadata : CMetadataElement {
  /// <summary>
  /// Pointer typed as this class, kept apart from the base handle, which stores the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted to the base view before the base constructor stores it and records
  /// ownership; only afterwards does this class keep the original.
  /// </summary>
  public CId3Metadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CId3Metadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3Metadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is inherited, so clearing it here is visible to base.Dispose. The base call runs
  /// even when this handle is already zero, so the base handle is always cleaned up too.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3Metadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CId3Metadata dibObject)
  {
  }

  public static CId3Metadata Upcast(CObject dibObject)
  {
      
    if (dibObject == null)
      return null;

    // Takes an extra native reference before wrapping the interface pointer as an owning
    // CId3Metadata.
    dibObject.Acquire();
    CId3Metadata retVal = (dibObject != null) ? new CId3Metadata(dibObject.GetInterfaceCPtr().Handle, true) : null;
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties
  {
      get
      {
          return Obratia.Dib.Module.DebugProperties.Create(this);
      }
  }
  

  /// <summary>
  /// Copies element into a new native object; a null element sends a zero handle to the native copy
  /// routine.
  /// </summary>
  public CId3Metadata(CId3Metadata element) : this(ModulePINVOKE.new_CId3Metadata__SWIG_0(CId3Metadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CId3Metadata() : this(ModulePINVOKE.new_CId3Metadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native element tied to tag, owned by this wrapper; a null tag sends a zero
  /// handle.
  /// </summary>
  public CId3Metadata(CId3Tag tag) : this(ModulePINVOKE.new_CId3Metadata__SWIG_2(CId3Tag.getCPtr(tag)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CId3Metadata_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetOffset() {
    long ret = ModulePINVOKE.CId3Metadata_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Failure is reported through the returned Result, and the call throws only when the native side
  /// queued an exception.
  /// </summary>
  public Result SetOffset(long value) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Metadata_SetOffset(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned tag is wrapped with ownership set, so disposing it deletes that native object; a
  /// zero pointer yields null.
  /// </summary>
  public CId3Tag GetTag() {
    IntPtr cPtr = ModulePINVOKE.CId3Metadata_GetTag(swigCPtr);
    CId3Tag ret = (cPtr == IntPtr.Zero) ? null : new CId3Tag(cPtr, true);
    CId3Tag.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTag(CId3Tag tag) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Metadata_SetTag(swigCPtr, CId3Tag.getCPtr(tag)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CId3Metadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is forwarded unchanged to the native read together with the reader handle.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Metadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Metadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3Metadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is initialized, and kept as the identifier that
  /// IsType comparisons use.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CId3Metadata_Type_get();
}

}
