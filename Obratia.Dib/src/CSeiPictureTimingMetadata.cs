/*
 * Managed wrapper for an SEI picture-timing element that exposes a picture-structure byte and an
 * optional time-code element. It sits on CSeiMetadata in the same pointer chain, with each level
 * holding the object converted to its own native type. It overrides insert, extract, length,
 * binary read and write, the AVC and HEVC attach and detach overloads and property export, so they
 * call this type's native entry points. Extract is the one method that manages unmanaged memory
 * itself, for its out-pointer slot.
 */
namespace Obratia.Dib {

using System;

public class CSeiPictureTimingMetadata : CSeiMetadata {
  /// <summary>
  /// Pointer of this class's native type. CSeiMetadata's field holds the same object after
  /// CSeiPictureTimingMetadata_SWIGUpcast has converted it.
  /// </summary>
  private new System.Runtime.InteropServices.HandleRef swigCPtr;

  public CSeiPictureTimingMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSeiPictureTimingMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CSeiPictureTimingMetadata obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When owned, this deletes through delete_CSeiPictureTimingMetadata and clears the shared flag.
  /// The CSeiMetadata level and the levels below it then only zero their handles.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSeiPictureTimingMetadata(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSeiPictureTimingMetadata dibObject) {
  }

  /// <summary>
  /// Same steps as the other Upcast helpers: null gives null, the source is acquired, and the new
  /// wrapper owns the interface pointer. The chained constructors then convert that pointer at each
  /// level.
  /// </summary>
  public static CSeiPictureTimingMetadata Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSeiPictureTimingMetadata ret = new CSeiPictureTimingMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Copy constructor. Native code builds a new element from element, and this wrapper owns the
  /// result. A null element is passed as a zero handle.
  /// </summary>
  public CSeiPictureTimingMetadata(CSeiPictureTimingMetadata element) : this(ModulePINVOKE.new_CSeiPictureTimingMetadata__SWIG_0(CSeiPictureTimingMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSeiPictureTimingMetadata() : this(ModulePINVOKE.new_CSeiPictureTimingMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSeiPictureTimingMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a single byte straight from native code.
  /// </summary>
  public byte GetPictureStructure() {
    byte ret = ModulePINVOKE.CSeiPictureTimingMetadata_GetPictureStructure(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning time-code wrapper that the caller disposes. A zero native pointer gives
  /// null.
  /// </summary>
  public CTimeCodeMetadata GetTimeCode() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSeiPictureTimingMetadata_GetTimeCode(swigCPtr);
    CTimeCodeMetadata ret = (cPtr == global::System.IntPtr.Zero) ? null : new CTimeCodeMetadata(cPtr, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null element is passed as a zero handle. The outcome comes back as a Result the caller owns.
  /// </summary>
  public Result SetTimeCode(CTimeCodeMetadata element) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_SetTimeCode(swigCPtr, CTimeCodeMetadata.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates an 8-byte unmanaged slot, which is big enough for a pointer on both 32- and 64-bit.
  /// It is zeroed first, so if native code leaves it untouched it reads back as null. The finally
  /// block always frees the slot and assigns element, including when a queued native error is
  /// thrown. A non-zero pointer becomes an owning CMetadataElement that the caller must dispose.
  /// </summary>
  public override Result Extract(uint type, out CMetadataElement element) {
    IntPtr hOutElement = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    // The HandleRef carries the slot's address into the native call.
    System.Runtime.InteropServices.HandleRef pointer_outElement = new System.Runtime.InteropServices.HandleRef(hOutElement, hOutElement);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(hOutElement, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Extract(swigCPtr, type, pointer_outElement), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The slot has to be read before FreeHGlobal releases it.
      IntPtr ptrAddress_outElement = System.Runtime.InteropServices.Marshal.ReadIntPtr(hOutElement);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(hOutElement);
      if (ptrAddress_outElement != IntPtr.Zero) {
      element = new CMetadataElement(ptrAddress_outElement, true);
      CMetadataElement.AutoUpcast(ref element);
      } else {
        element = null;
      }
    }
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CSeiPictureTimingMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reader and length to native parsing unchanged. The outcome comes back as an owning
  /// Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the writer to native code, which serializes this element.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The AVC and HEVC attach and detach overloads call this type's native routines.
  /// Attach(CMediaProperties, CMediaSample) is not overridden, so it still reaches CSeiMetadata's
  /// entry point with that level's converted pointer.
  /// </summary>
  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Detach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's CProperties from native code and reports the outcome in an owning Result.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSeiPictureTimingMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides CSeiMetadata.Type. It is read once from native code when this class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSeiPictureTimingMetadata_Type_get();
}

}
