/*
 * Wraps a native segmentation descriptor request, exposing its event id, cancel indicator,
 * duration, UPID, type id, segment counters, delivery flags and sub-segment fields through
 * ModulePINVOKE calls on the private swigCPtr handle. Most fields can only be read from this
 * class; it sets only the type id and the delivery-not-restricted flag, and Read passes the reader
 * to native code. Ownership works as in the other operation wrappers: the constructors and Upcast
 * create owning wrappers, and Dispose deletes the native object once. Most calls check for an
 * exception left pending on the native side and rethrow it before returning.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CScte104InsertSegmentationDescriptorRequest : CScte104Operation {
  /// <summary>
  /// Holds the derived-type pointer, separate from the one stored by the base after SWIGUpcast.
  /// After Dispose it is zero, so any later call passes a null pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Two pointers come from one cPtr: the upcast one goes to the base, and the original is kept
  /// here for the derived native calls.
  /// </summary>
  public CScte104InsertSegmentationDescriptorRequest(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CScte104InsertSegmentationDescriptorRequest obj) {
    // Null gives a zero handle, so a null request reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing swigCMemOwn before the delete means a second Dispose skips the delete. The lock
        // keeps two threads from both passing this check.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CScte104InsertSegmentationDescriptorRequest(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so later calls go through with a
        // null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public override ushort GetIdentifier() {
    ushort ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetIdentifier(swigCPtr);
    // Native errors are parked rather than thrown across the boundary, and this rethrows them
    // before the returned value is used.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSegmentationEventId() {
    // The event id is returned as a 32-bit unsigned value.
    uint ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSegmentationEventId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSegmentationEventCancelIndicator() {
    // The indicator comes back as a raw byte, not a bool, and the value is not checked here.
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSegmentationEventCancelIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetDuration() {
    // The duration is returned as a 16-bit unsigned value, so it ranges from 0 to 65535.
    ushort ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native pointer to the UPID bytes, with the UPID type and byte count in the out
  /// parameters. Both counts are bytes, so at most 255 bytes are described. The bytes are not
  /// copied into managed memory.
  /// </summary>
  public IntPtr GetSegmentationUpid(out byte type, out byte length) {
    IntPtr ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSegmentationUpid__SWIG_0(swigCPtr, out type, out length);
    return ret;
  }

  public CString GetSegmentationUpid(out byte type) {
    // This overload returns the UPID as a CString instead of a raw pointer, with the type in the
    // out parameter.
    IntPtr cPtr = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSegmentationUpid__SWIG_1(swigCPtr, out type);
    
    // A zero pointer yields null. Otherwise the wrapper owns the native string, and AutoUpcast
    // runs before the pending-exception check.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSegmentationTypeId() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSegmentationTypeId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSegmentationTypeId(byte segmentation_type_id) {
    // The new type id is passed to native code as is, and the outcome comes back as an owned
    // Result.
    Result ret = new Result(ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_SetSegmentationTypeId(swigCPtr, segmentation_type_id), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSegmentNum() {
    // The segment number and the expected segment count are each a byte, so each ranges from 0 to
    // 255.
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSegmentNum(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSegmentsExpected() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSegmentsExpected(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDurationExtensionFrames() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetDurationExtensionFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDeliveryNotRestrictedFlag() {
    // The delivery flags are returned as bytes and passed through without being converted to bool.
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetDeliveryNotRestrictedFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDeliveryNotRestrictedFlag(byte delivery_not_restricted_flag) {
    // Of the delivery flags, only this one has a setter here. The web, regional blackout, archive
    // and device restriction values can only be read from this class.
    Result ret = new Result(ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_SetDeliveryNotRestrictedFlag(swigCPtr, delivery_not_restricted_flag), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetWebDeliveryAllowedFlag() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetWebDeliveryAllowedFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetNoRegionalBlackoutFlag() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetNoRegionalBlackoutFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetArchiveAllowedFlag() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetArchiveAllowedFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDeviceRestrictions() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetDeviceRestrictions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetInsertSubSegmentInfo() {
    // Reads a byte that is returned as is. GetSubSegmentNum and GetSubSegmentsExpected below also
    // return the raw bytes.
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetInsertSubSegmentInfo(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSubSegmentNum() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSubSegmentNum(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSubSegmentsExpected() {
    byte ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetSubSegmentsExpected(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetDataLength() {
    // The size is returned as a ushort, from 0 to 65535.
    ushort ret = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort data_length) {
    // A null reader becomes a zero handle. data_length is passed through unchanged as a ushort, so
    // it can be at most 65535.
    Result ret = new Result(ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), data_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // The writer is passed by its handle, and a null writer reaches native code as a null pointer.
    Result ret = new Result(ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    // The native call receives the CProperties handle, and a null collection passes a zero handle.
    Result ret = new Result(ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both values are read from native code once, when the class is initialized. GetIdentifier reads
  /// its value from the native instance on each call.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_Type_get();
  public static readonly ushort Identifier = ModulePINVOKE.CScte104InsertSegmentationDescriptorRequest_Identifier_get();
  /// <summary>
  /// Has no body: there is no derived type to switch to, so the reference stays as passed.
  /// </summary>
  public static void AutoUpcast(ref CScte104InsertSegmentationDescriptorRequest dibObject) {
  }
  public static CScte104InsertSegmentationDescriptorRequest Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // Acquire on the source comes before the owning wrapper is made from its interface pointer.
    // The pointer is not type-checked, so the source must already be this request type.
    dibObject.Acquire();
    CScte104InsertSegmentationDescriptorRequest description = new CScte104InsertSegmentationDescriptorRequest(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref description);
    return description;
  }
  /// <summary>
  /// Returns a newly built debug view on every get.
  /// </summary>
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Allocates a fresh native request and makes this wrapper its owner.
  /// </summary>
  public CScte104InsertSegmentationDescriptorRequest() : this(ModulePINVOKE.new_CScte104InsertSegmentationDescriptorRequest(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
