/*
 * Wraps a native segmentation descriptor so managed code can read and set its fields, its
 * component list and its UPID, and can serialize it through binary readers, writers, XML and
 * property sets. Each accessor passes the held native pointer to a ModulePINVOKE entry point.
 * After most calls it rethrows any exception that native code left pending. The native object is
 * shared with the base splice-descriptor wrapper, which receives the upcast pointer. Whether
 * Dispose deletes the native memory depends on an ownership flag. Static fields expose native
 * constants for type checks and for segmentation type ids.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Scte35SegmentationDescriptor : CMpeg2Scte35SpliceDescriptor {
  /// <summary>
  /// Pointer to the native object typed as this class. The base class keeps its own handle to the
  /// same object in upcast form, and the native calls in this class use this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted to the splice-descriptor type, while this
  /// class keeps the unconverted pointer. cMemoryOwn goes only to the base constructor; Dispose
  /// here reads the inherited swigCMemOwn flag.
  /// </summary>
  public CMpeg2Scte35SegmentationDescriptor(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so native code receives a null pointer instead of
  /// managed code throwing a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2Scte35SegmentationDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock makes concurrent or repeated calls run one at a time. Once the handle is zeroed,
  /// later calls skip the native delete and go straight to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so through this flag the native object
        // is freed at most once, even if Dispose runs again from the finalizer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SegmentationDescriptor(swigCPtr);
        }
        // Zeroing the handle means any further native call made through this wrapper receives a
        // null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs last, after the derived pointer is released. It runs whether or not
      // this wrapper owned the memory.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so the reference passed in is left unchanged. Upcast still calls it after
  /// wrapping, which gives every wrapper type the same sequence of steps.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2Scte35SegmentationDescriptor dibObject)
  {
  }

  /// <summary>
  /// Wraps the native object behind any CObject as this class. The code does not test the object's
  /// type first.
  /// </summary>
  public new static CMpeg2Scte35SegmentationDescriptor Upcast(CObject dibObject)
  {
    // A null input gives null rather than a wrapper around a zero pointer.
    if (dibObject == null) return null;
    // Acquire is called before the new wrapper is created with ownership set to true. The new
    // wrapper therefore holds its own claim on the native object, alongside the claim held through
    // dibObject.
    dibObject.Acquire();
    // The pointer comes from the CObject interface view of dibObject, not from a typed handle of
    // that object.
    CMpeg2Scte35SegmentationDescriptor result = new CMpeg2Scte35SegmentationDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2Scte35SegmentationDescriptor.AutoUpcast(ref result);
    return result;
  }

  /// <summary>
  /// Builds a debugger-facing property view of this object on each read; nothing is cached.
  /// </summary>
  public object DebugProperties { 
    get { 
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native descriptor owned by this wrapper. A native failure during construction
  /// surfaces as the rethrown pending exception.
  /// </summary>
  public CMpeg2Scte35SegmentationDescriptor() : this(ModulePINVOKE.new_CMpeg2Scte35SegmentationDescriptor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type test runs in native code, so it answers for the actual native object; compare against
  /// the static Type field.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tag byte reported by native code, which can be compared with the static Tag field.
  /// </summary>
  public override byte GetDescriptorTag() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetDescriptorTag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSegmentationEventId() {
    uint ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentationEventId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSegmentationEventId(uint value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentationEventId(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetSegmentationEventCancelIndicator() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentationEventCancelIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSegmentationEventCancelIndicator(bool value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentationEventCancelIndicator(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetProgramSegmentationFlag() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetProgramSegmentationFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProgramSegmentationFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetProgramSegmentationFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This flag and the value read by GetSegmentationDuration are set through separate calls, and
  /// this wrapper does not link them.
  /// </summary>
  public bool GetSegmentationDurationFlag() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentationDurationFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSegmentationDurationFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentationDurationFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetDeliveryNotRestrictedFlag() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetDeliveryNotRestrictedFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDeliveryNotRestrictedFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetDeliveryNotRestrictedFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetWebDeliveryAllowedFlag() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetWebDeliveryAllowedFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWebDeliveryAllowedFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetWebDeliveryAllowedFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetNoRegionalBlackoutFlag() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetNoRegionalBlackoutFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNoRegionalBlackoutFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetNoRegionalBlackoutFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetArchiveAllowedFlag() {
    bool ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetArchiveAllowedFlag(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetArchiveAllowedFlag(bool value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetArchiveAllowedFlag(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The device restrictions come back as a raw byte, which the wrapper passes on unchanged.
  /// </summary>
  public byte GetDeviceRestrictions() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetDeviceRestrictions(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDeviceRestrictions(byte value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetDeviceRestrictions(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count is a byte, so at most 255 components can be reported.
  /// </summary>
  public byte GetComponentCount() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetComponentCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is an int while the count is a byte. The wrapper passes the index through without a
  /// range check, so bounds are left to native code.
  /// </summary>
  public byte GetComponentTag(int index) {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetComponentTag(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PTS offset for the component at an index, returned as a signed 64-bit value. Call it with the
  /// same index as GetComponentTag to get the offset paired with that tag.
  /// </summary>
  public long GetPtsOffset(int index) {
    long ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetPtsOffset(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appends a tag with its PTS offset. The outcome comes back as an owned Result, unlike the void
  /// setters above.
  /// </summary>
  public Result AddComponent(byte tag, long ptsOffset) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_AddComponent(swigCPtr, tag, ptsOffset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSegmentationDuration() {
    long ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentationDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the flag setters, this setter reports its outcome as a Result.
  /// </summary>
  public Result SetSegmentationDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentationDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a raw native pointer to the UPID bytes, with the type and byte count as out values;
  /// the caller reads length bytes from the pointer. This overload performs no pending-exception
  /// check after the call.
  /// </summary>
  public IntPtr GetSegmentationUpid(out byte type, out byte length) {
    IntPtr ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentationUpid__SWIG_0(swigCPtr, out type, out length);
    return ret;
  }

  /// <summary>
  /// Returns the same UPID as a CString wrapper that owns its native string. A zero pointer gives
  /// null, and AutoUpcast leaves the reference as it is.
  /// </summary>
  public CString GetSegmentationUpid(out byte type) {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentationUpid__SWIG_1(swigCPtr, out type);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data is handed to native code together with length. Because length is a byte, at most 255
  /// bytes can be described.
  /// </summary>
  public void SetSegmentationUpid(byte type, IntPtr data, byte length) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentationUpid(swigCPtr, type, data, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The byte can be compared with the static start and end constants at the bottom of this class.
  /// </summary>
  public byte GetSegmentationTypeId() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentationTypeId(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSegmentationTypeId(byte value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentationTypeId(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Segment and sub-segment numbers and their expected counts are each a single byte, from 0 to
  /// 255, passed through unchanged.
  /// </summary>
  public byte GetSegmentNum() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentNum(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSegmentNum(byte value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentNum(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetSegmentsExpected() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSegmentsExpected(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSegmentsExpected(byte value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSegmentsExpected(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetSubSegmentNum() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSubSegmentNum(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSubSegmentNum(byte value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSubSegmentNum(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetSubSegmentsExpected() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetSubSegmentsExpected(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSubSegmentsExpected(byte value) {
    ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_SetSubSegmentsExpected(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reported by native code for the current state; the byte return type limits it to 255.
  /// </summary>
  public override byte GetDescriptorLength() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetDescriptorLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// descriptor_length is passed to native code along with the reader for this descriptor. The
  /// reader goes in as a raw handle, and a failure comes back as a Result.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, byte descriptor_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), descriptor_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes through a native writer handle and returns the outcome as a Result.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a pointer-to-pointer handle, through which native code can hand back a descriptor
  /// object.
  /// </summary>
  public override Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor descriptor) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceDescriptor.getCPtr(descriptor)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the given property collection to native code and returns the outcome as a Result.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These static values are fetched from native code once, when the class is first initialized.
  /// Type is used with IsType, and Tag is compared with GetDescriptorTag.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_Type_get();
  public static readonly byte Tag = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_Tag_get();
  /// <summary>
  /// Segmentation type id values, in start and end pairs, to compare with GetSegmentationTypeId or
  /// pass to SetSegmentationTypeId.
  /// </summary>
  public static readonly byte ProgramStart = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProgramStart_get();
  public static readonly byte ProgramEnd = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProgramEnd_get();
  public static readonly byte ProviderAdStart = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProviderAdStart_get();
  public static readonly byte ProviderAdEnd = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProviderAdEnd_get();
  public static readonly byte DistributorAdStart = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_DistributorAdStart_get();
  public static readonly byte DistributorAdEnd = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_DistributorAdEnd_get();
  public static readonly byte ProviderPlacementOpportunityStart = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProviderPlacementOpportunityStart_get();
  public static readonly byte ProviderPlacementOpportunityEnd = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProviderPlacementOpportunityEnd_get();
  public static readonly byte DistributorPlacementOpportunityStart = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_DistributorPlacementOpportunityStart_get();
  public static readonly byte DistributorPlacementOpportunityEnd = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_DistributorPlacementOpportunityEnd_get();
  public static readonly byte ProviderOverlayPlacementOpportunityStart = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProviderOverlayPlacementOpportunityStart_get();
  public static readonly byte ProviderOverlayPlacementOpportunityEnd = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_ProviderOverlayPlacementOpportunityEnd_get();
  public static readonly byte DistributorOverlayPlacementOpportunityStart = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_DistributorOverlayPlacementOpportunityStart_get();
  public static readonly byte DistributorOverlayPlacementOpportunityEnd = ModulePINVOKE.CMpeg2Scte35SegmentationDescriptor_DistributorOverlayPlacementOpportunityEnd_get();
}

}
