/*
 * Wraps a native SCTE-35 metadata object in a managed class, and nearly every member forwards to
 * ModulePINVOKE with the stored native pointer. Constructors create or copy a native object and
 * mark it owned, so Dispose deletes it at most once. Native objects returned by calls are wrapped
 * as owned managed objects, or null for a zero pointer. After each native call, a pending native
 * exception is rethrown before any result is returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Obratia.Dib {
public class CScte35Metadata : COrderedMetadataElement {
  /// <summary>
  /// Pointer to this type's native object; the base class is given the pointer from
  /// CScte35Metadata_SWIGUpcast instead, so the two handles may differ.
  /// </summary>
  private HandleRef swigCPtr;

  public CScte35Metadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte35Metadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte35Metadata obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock and the zeroed handle make repeated or concurrent Dispose calls reach
    // delete_CScte35Metadata only once, and ownership is cleared before the delete runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte35Metadata(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty in this class, yet still called after each owning wrapper is built, such as in Upcast
  /// and the copy constructor.
  /// </summary>
  public static void AutoUpcast(ref CScte35Metadata dibObject)
  {
  }

  public static new CScte35Metadata Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    // dibObject is acquired before a second, owning wrapper is built over the interface pointer
    // that GetInterfaceCPtr returns.
    dibObject.Acquire();
    CScte35Metadata upcastedObject = new CScte35Metadata(dibObject.GetInterfaceCPtr().Handle, true);
    CScte35Metadata.AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public new object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  public CScte35Metadata(CScte35Metadata element) : this(ModulePINVOKE.new_CScte35Metadata__SWIG_0(CScte35Metadata.getCPtr(element)), true) {
    // Native errors are parked as pending exceptions during the call and rethrown here, so a
    // failed copy never returns silently.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CScte35Metadata() : this(ModulePINVOKE.new_CScte35Metadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CScte35Metadata(CMpeg2Scte35SpliceInformationSection section) : this(ModulePINVOKE.new_CScte35Metadata__SWIG_2(CMpeg2Scte35SpliceInformationSection.getCPtr(section)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Scte35SpliceInformationSection GetSpliceInformation() {
    global::System.IntPtr cPtr = ModulePINVOKE.CScte35Metadata_GetSpliceInformation(swigCPtr);
    // The returned section is wrapped with ownership, so disposing it deletes its native object.
    CMpeg2Scte35SpliceInformationSection ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg2Scte35SpliceInformationSection(cPtr, true);
    CMpeg2Scte35SpliceInformationSection.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSpliceInformation(CMpeg2Scte35SpliceInformationSection section) {
    // A null section is passed to the native side as a zero pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_SetSpliceInformation(swigCPtr, CMpeg2Scte35SpliceInformationSection.getCPtr(section)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    // The length comes straight from the native object and overrides the base class value.
    int ret = ModulePINVOKE.CScte35Metadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads length units from the stream into the native object; how much is consumed is decided
  /// natively.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // An 8-byte unmanaged slot receives the native output pointer and is zeroed first, so if the
    // native side never writes it, buffer ends up null.
    global::System.IntPtr optionalOutPointer = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef optionalOutPointerHandle = new HandleRef(optionalOutPointer, optionalOutPointer);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(optionalOutPointer, global::System.IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_Write__SWIG_1_0(swigCPtr, optionalOutPointerHandle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      global::System.IntPtr optionalOutPointerIntPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(optionalOutPointer);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(optionalOutPointer);
      if (optionalOutPointerIntPtr != global::System.IntPtr.Zero) {
        // A non-zero result is wrapped as an owned CByteArray, so the caller must dispose it to
        // free the native buffer.
        buffer = new CByteArray(optionalOutPointerIntPtr, true);
    CByteArray.AutoUpcast(ref buffer);
      } else {
        buffer = null;
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte35Metadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from the native library once, when the class is first initialized.
  /// </summary>
  public readonly static uint Type = (uint)ModulePINVOKE.CScte35Metadata_Type_get();
}

}
