/*
 * Wraps a native request object that holds a preroll byte and a DTMF byte sequence, and forwards
 * each getter, setter, serializer and property call through ModulePINVOKE using the private
 * swigCPtr handle. A wrapper made by either public constructor or by Upcast owns its native
 * counterpart, and Dispose deletes it at most once. After most forwarded calls, an exception
 * recorded on the native side is rethrown in managed code before any value is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CScte104InsertDtmfDescriptorRequest : CScte104Operation {
  /// <summary>
  /// Pointer to the native object as this derived type. It is kept apart from the upcast pointer
  /// handed to the base, and is zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by SWIGUpcast, while this class keeps the unconverted
  /// cPtr. When cMemoryOwn is true, this wrapper becomes responsible for deleting the native
  /// object.
  /// </summary>
  public CScte104InsertDtmfDescriptorRequest(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of a managed
  /// exception being thrown here.
  /// </summary>
  public static HandleRef getCPtr(CScte104InsertDtmfDescriptorRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete so a repeated Dispose finds nothing left to
        // delete. base.Dispose runs on every call, whether or not a handle remained.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104InsertDtmfDescriptorRequest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public override ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_GetIdentifier(swigCPtr);
    // The native side parks an exception instead of throwing across the boundary, so it must be
    // checked right after the call or it surfaces on a later one.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPrerollTime() {
    byte ret = ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_GetPrerollTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPrerollTime(byte preroll) {
    // The Result wrapper is created as owner of the native result it receives.
    Result ret = new Result(ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_SetPrerollTime(swigCPtr, preroll), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native pointer to the DTMF bytes with their count in length. This method does not
  /// copy the bytes into managed memory.
  /// </summary>
  public IntPtr GetDtmf(out byte length) {
    IntPtr ret = ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_GetDtmf__SWIG_0(swigCPtr, out length);
    return ret;
  }

  public Result GetDtmf(out CString dtmf) {
    // An 8-byte cell is large enough to hold a pointer in both 32-bit and 64-bit processes. It is
    // set to zero so that a call that stores nothing still reads back as null.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef cString1SwigCPtr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero); //Initialize to NULL if ref/out

    try {
      Result ret = new Result(ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_GetDtmf__SWIG_1(swigCPtr, cString1SwigCPtr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr returnCPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (returnCPtr == IntPtr.Zero) {
        dtmf = null;
      } else {
        // The CString wrapper takes ownership of the string pointer that the native call stored in
        // the cell.
        dtmf = new CString(returnCPtr, true);
        CString.AutoUpcast(ref dtmf);
      }
    }
  }

  /// <summary>
  /// Because length is a byte, at most 255 bytes can be passed. The bytes are read from unmanaged
  /// memory at data.
  /// </summary>
  public void SetDtmf(IntPtr data, byte length) {
    ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_SetDtmf(swigCPtr, data, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override ushort GetDataLength() {
    ushort ret = ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    Result ret = new Result(ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These values are fetched from native code once, when the class is initialized, and are shared
  /// by all instances.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_Type_get();
  public static readonly ushort Identifier = ModulePINVOKE.CScte104InsertDtmfDescriptorRequest_Identifier_get();
  /// <summary>
  /// Has no body, because this type has no subclasses to map to, so the reference passed in is left
  /// unchanged.
  /// </summary>
  public static void AutoUpcast(ref CScte104InsertDtmfDescriptorRequest dibObject) {
  }
  public static CScte104InsertDtmfDescriptorRequest Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // Acquire is called on the source before a second owning wrapper is built over the same
    // interface pointer. That pointer is used as this type without any check, so pass only an
    // object that really is one.
    dibObject.Acquire();
    CScte104InsertDtmfDescriptorRequest description = new CScte104InsertDtmfDescriptorRequest(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref description);
    return description;
  }
  /// <summary>
  /// Builds a new debug view each time the property is read.
  /// </summary>
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Creates a new native object that this wrapper owns.
  /// </summary>
  public CScte104InsertDtmfDescriptorRequest() : this(ModulePINVOKE.new_CScte104InsertDtmfDescriptorRequest(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
