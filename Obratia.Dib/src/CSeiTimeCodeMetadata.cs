/*
 * Exposes a native SEI time-code metadata element through the CSeiMetadata API. It can hold a
 * CTimeCodeMetadata value, which is read with GetTimeCode and replaced with SetTimeCode. It can be
 * serialized through binary readers and writers. It can be attached to or detached from AVC and
 * HEVC access units and SEI messages, given the video properties. All work happens in native code:
 * each method forwards its native pointer and then rethrows any exception left pending. Disposal
 * follows the usual pattern of deleting the derived pointer before chaining to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public

class CSeiTimeCodeMetadata : CSeiMetadata {
  /// <summary>
  /// Derived-class pointer, kept apart from the converted pointer held by the base.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by CSeiTimeCodeMetadata_SWIGUpcast; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  public CSeiTimeCodeMetadata(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSeiTimeCodeMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CSeiTimeCodeMetadata obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared and the handle zeroed before base.Dispose runs, so repeated disposal
  /// deletes at most once; swigCMemOwn is the inherited field.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSeiTimeCodeMetadata(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSeiTimeCodeMetadata dibObject)
  {
  }

  /// <summary>
  /// Null in gives null out; otherwise a reference is acquired so that the new owning wrapper can
  /// delete its own share. The caller must make sure the native object is this type, because its
  /// interface pointer is used directly.
  /// </summary>
  public static CSeiTimeCodeMetadata Upcast(CObject dibObject)
  {
    if (dibObject == null)
        return null;

    dibObject.Acquire();
    CSeiTimeCodeMetadata derivedObject = new CSeiTimeCodeMetadata(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);

    return derivedObject;
  }
  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The copy constructor passes the other element's pointer to native code; a null element reaches
  /// native code as a zero pointer.
  /// </summary>
  public CSeiTimeCodeMetadata(CSeiTimeCodeMetadata element) : this(ModulePINVOKE.new_CSeiTimeCodeMetadata__SWIG_0(CSeiTimeCodeMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSeiTimeCodeMetadata() : this(ModulePINVOKE.new_CSeiTimeCodeMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSeiTimeCodeMetadata_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero result yields null. Otherwise the wrapper owns the returned pointer, so disposing it
  /// does not affect this element. The wrapper is built before the pending-exception check.
  /// </summary>
  public CTimeCodeMetadata GetTimeCode() {
    global::System.IntPtr cPtr = ModulePINVOKE.CSeiTimeCodeMetadata_GetTimeCode(swigCPtr);
    CTimeCodeMetadata ret = (cPtr == global::System.IntPtr.Zero) ? null : new CTimeCodeMetadata(cPtr, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null element is passed to native code as a zero pointer; the outcome is reported in the
  /// returned Result, not by an exception.
  /// </summary>
  public Result SetTimeCode(CTimeCodeMetadata element) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_SetTimeCode(swigCPtr, CTimeCodeMetadata.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Eight bytes of unmanaged memory serve as the out-pointer slot, which is large enough for a
  /// pointer on 32- and 64-bit processes. The slot is zeroed so that a native call that writes
  /// nothing leaves null.
  /// </summary>
  public override Result Extract(uint type, out CMetadataElement element) {
    global::System.IntPtr ptrTointernal_pelement = Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef internal_pelement = new global::System.Runtime.InteropServices.HandleRef(ptrTointernal_pelement, ptrTointernal_pelement);
    Marshal.WriteIntPtr(ptrTointernal_pelement, global::System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Extract(swigCPtr, type, internal_pelement), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr returnCPtr = Marshal.ReadIntPtr(ptrTointernal_pelement);
      Marshal.FreeHGlobal(ptrTointernal_pelement);
      if (returnCPtr == global::System.IntPtr.Zero)
      {
        element = null;
      }
      else
      {
        element = new CMetadataElement(returnCPtr, true);
        CMetadataElement.AutoUpcast(ref element);
      }
    }
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CSeiTimeCodeMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is passed through to native Read together with the reader's pointer; GetLength reports
  /// the size the element itself gives.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Attach and Detach overloads choose the AVC or HEVC native entry point by the static type
  /// of the second argument.
  /// </summary>
  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Detach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSeiTimeCodeMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Read once from native code when the class is first initialized; it is the value compared in
    /// IsType.
    /// </summary>
    public static readonly uint Type = ModulePINVOKE.CSeiTimeCodeMetadata_Type_get();
}

}
