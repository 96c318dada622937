/*
 * Wraps a native metadata element that stores a date-time-with-offset value, built on
 * CMetadataElement. The base class receives the upcast pointer from
 * CDateTimeOffsetMetadata_SWIGUpcast, while this class keeps the derived pointer. Disposal deletes
 * through the derived pointer first and then runs base disposal. DateTimeOffset here resolves to
 * the wrapper type in this namespace, which takes an (IntPtr, bool) constructor and has getCPtr,
 * not System.DateTimeOffset.
 */
using System;
using System.Runtime.InteropServices;
namespace Obratia.Dib {
public class CDateTimeOffsetMetadata : CMetadataElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first with the converted pointer. Only then is swigCPtr set to the
  /// original, derived pointer.
  /// </summary>
  public CDateTimeOffsetMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDateTimeOffsetMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDateTimeOffsetMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the field inherited from the base. Clearing it before the delete means
          // the base already sees it as false when base.Dispose runs.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDateTimeOffsetMetadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the same lock. C# locks are re-entrant, so a base implementation that also
      // locks this instance does not deadlock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Type code fetched from the native library once, at type initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CDateTimeOffsetMetadata_Type_get();

  public static void AutoUpcast(ref CDateTimeOffsetMetadata dibObject)
  {
  }

  public static CDateTimeOffsetMetadata Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    else
    {
      dibObject.Acquire();
      CDateTimeOffsetMetadata result = new CDateTimeOffsetMetadata(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }
  }
  public object DebugProperties {get {return Module.DebugProperties.Create(this);}}
  /// <summary>
  /// Copy constructor. A null element is passed on as a zero handle, and the pending-exception
  /// check runs only after the whole constructor chain has built the wrapper.
  /// </summary>
  public CDateTimeOffsetMetadata(CDateTimeOffsetMetadata element) : this(ModulePINVOKE.new_CDateTimeOffsetMetadata__SWIG_0(CDateTimeOffsetMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDateTimeOffsetMetadata() : this(ModulePINVOKE.new_CDateTimeOffsetMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDateTimeOffsetMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning DateTimeOffset wrapper on each call.
  /// </summary>
  public DateTimeOffset GetDateTimeOffset() {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.CDateTimeOffsetMetadata_GetDateTimeOffset(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDateTimeOffset(DateTimeOffset value) {
    Result ret = new Result(ModulePINVOKE.CDateTimeOffsetMetadata_SetDateTimeOffset(swigCPtr, DateTimeOffset.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CDateTimeOffsetMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike CDataReference.Read, this takes the number of bytes to consume, which is passed through
  /// to the native reader as is.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CDateTimeOffsetMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CDateTimeOffsetMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the supplied CProperties on the native side. The outcome comes back as an owning Result.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDateTimeOffsetMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
