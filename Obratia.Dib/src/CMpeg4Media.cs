/*
 * Wraps a native media object through ModulePINVOKE so managed code can read and edit its sample
 * tables, data references, sample descriptions and headers, and size, read or write it. Each
 * instance keeps its own native pointer in swigCPtr, while the base CMpeg4Box is given the upcast
 * form of the same pointer. Every method passes swigCPtr to a native entry point and then rethrows
 * any exception the native side left pending before it returns. Returned child objects are wrapped
 * as owning or non-owning, as noted per method. Upcast rebuilds an existing CObject as this type,
 * and Dispose deletes the native object only while this wrapper owns it.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpeg4Media : CMpeg4Box {
  /// <summary>
  /// Native pointer viewed as this derived type; the base keeps the upcast view. Dispose sets it to
  /// a zero handle, and every later native call then receives that zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives CMpeg4Media_SWIGUpcast(cPtr) so its own calls see the base view, while
  /// swigCPtr keeps cPtr itself. cMemoryOwn goes to the base, and Dispose below deletes the native
  /// object only while swigCMemOwn is still set.
  /// </summary>
  public CMpeg4Media(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4Media_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Used when this object must be passed to a native call; a null argument yields a zero handle
  /// instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4Media obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two concurrent calls cannot both delete. swigCMemOwn is cleared
  /// before delete_CMpeg4Media, so a repeated call finds it false and skips the delete. The handle
  /// is zeroed for non-owning wrappers too, and base.Dispose runs on every call, including when the
  /// handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4Media(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty, so a CMpeg4Media reference passed here stays as it is. Upcast still calls it, so any
  /// body added here would run for every wrapper that Upcast returns.
  /// </summary>
  public static new void AutoUpcast(ref CMpeg4Media dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source and then builds an
  /// owning wrapper (true) over the source's interface pointer, so disposing the result calls
  /// delete_CMpeg4Media on that pointer. The pointer is not type-checked on the managed side.
  /// </summary>
  public new static CMpeg4Media Upcast(CObject dibObject) {
    if (dibObject != null) {
      dibObject.Acquire();
      CMpeg4Media retObject = new CMpeg4Media(dibObject.GetInterfaceCPtr().Handle,  true);
      AutoUpcast(ref retObject);
      return retObject;
    }
    return null;
  }

  /// <summary>
  /// Hides the base property so the debug view is built from this CMpeg4Media instance.
  /// </summary>
  public new object DebugProperties { 
    get { return global::Obratia.Dib.Module.DebugProperties.Create(this); } 
  }

  /// <summary>
  /// Creates a native media object for track from type, scale and name, and the new wrapper owns
  /// it. The pending-exception check runs after construction, so a native failure surfaces as an
  /// exception thrown from the constructor.
  /// </summary>
  public CMpeg4Media(CMpeg4Track track, uint type, uint scale, SWIGTYPE_p_Obratia__Dib__CMpeg4String name) : this(ModulePINVOKE.new_CMpeg4Media__SWIG_0(CMpeg4Track.getCPtr(track), type, scale, SWIGTYPE_p_Obratia__Dib__CMpeg4String.getCPtr(name)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native media object from a track, a position and a size, owned by this wrapper.
  /// Native failures are rethrown in the same way as in the other constructor.
  /// </summary>
  public CMpeg4Media(CMpeg4Track track, long position, uint size) : this(ModulePINVOKE.new_CMpeg4Media__SWIG_1(CMpeg4Track.getCPtr(track), position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// In this and every later accessor, the native value is fetched first. If an exception is
  /// pending, that value is discarded and the exception is thrown instead.
  /// </summary>
  public uint GetMediaType() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetMediaType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetTimeScale() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMpeg4Media_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped in a new Result with ownership set (true), so each call yields a
  /// separate managed Result.
  /// </summary>
  public Result SetDuration(long time) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_SetDuration(swigCPtr, time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetLanguage() {
    ushort ret = ModulePINVOKE.CMpeg4Media_GetLanguage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLanguage(ushort value) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_SetLanguage(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDataReferenceCount() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetDataReferenceCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper (false), so disposing it never deletes the native data reference.
  /// It depends on the native media staying alive. A zero native pointer comes back as null.
  /// </summary>
  public CMpeg4DataReference GetDataReference(uint index) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Media_GetDataReference(swigCPtr, index);
    CMpeg4DataReference ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4DataReference(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSampleCount() {
    long ret = ModulePINVOKE.CMpeg4Media_GetSampleCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSampleCount(long sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_SetSampleCount(swigCPtr, sample), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSampleDescriptionCount() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetSampleDescriptionCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike GetDataReference, wraps the result as owning (true) and then passes it through
  /// CMpeg4SampleDescription.AutoUpcast, which may replace ret by reference. ret is already null at
  /// that point when the native pointer was zero.
  /// </summary>
  public CMpeg4SampleDescription GetSampleDescription(uint index) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Media_GetSampleDescription(swigCPtr, index);
    CMpeg4SampleDescription ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4SampleDescription(cPtr, true);
    CMpeg4SampleDescription.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two overloads map to separate native entry points: this one takes no sample argument, and the
  /// next one takes a long sample number.
  /// </summary>
  public uint GetSampleDuration() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetSampleDuration__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSampleDuration(long sample) {
    uint ret = ModulePINVOKE.CMpeg4Media_GetSampleDuration__SWIG_1(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSampleDisplayOffset(long sample) {
    int ret = ModulePINVOKE.CMpeg4Media_GetSampleDisplayOffset(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSampleOffset(long sample) {
    long ret = ModulePINVOKE.CMpeg4Media_GetSampleOffset(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetSyncSample(long sample) {
    bool ret = ModulePINVOKE.CMpeg4Media_GetSyncSample(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// authoritative is filled by the native call through the out parameter. The caller receives that
  /// value even when a pending exception is thrown right afterwards.
  /// </summary>
  public byte GetSampleDependencyFlags(long sample, out bool authoritative) {
    byte ret = ModulePINVOKE.CMpeg4Media_GetSampleDependencyFlags(swigCPtr, sample, out authoritative);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSampleSize(long sample) {
    uint ret = ModulePINVOKE.CMpeg4Media_GetSampleSize(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSampleForTime(long time) {
    long ret = ModulePINVOKE.CMpeg4Media_GetSampleForTime(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSampleTime(long sample) {
    long ret = ModulePINVOKE.CMpeg4Media_GetSampleTime(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSampleCompositionTime(long sample) {
    long ret = ModulePINVOKE.CMpeg4Media_GetSampleCompositionTime(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSampleForDisplayTime(long time) {
    long ret = ModulePINVOKE.CMpeg4Media_GetSampleForDisplayTime(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSampleDescriptionIndex(long sample) {
    uint ret = ModulePINVOKE.CMpeg4Media_GetSampleDescriptionIndex(swigCPtr, sample);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetNextDiscontiguousSample(long start) {
    long ret = ModulePINVOKE.CMpeg4Media_GetNextDiscontiguousSample(swigCPtr, start);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetAverageBitRate() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetAverageBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMaximumBitRate() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetMaximumBitRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// entry is passed by its native pointer through getCPtr, so a null entry reaches native code as
  /// a zero handle rather than raising a managed exception.
  /// </summary>
  public Result AddDataReference(CMpeg4DataReference entry) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_AddDataReference(swigCPtr, CMpeg4DataReference.getCPtr(entry)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSampleDescription(CMpeg4SampleDescription entry) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_AddSampleDescription(swigCPtr, CMpeg4SampleDescription.getCPtr(entry)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddSampleDependencyTable() {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_AddSampleDependencyTable(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards all seven arguments unchanged in one native call. No range checks happen on the
  /// managed side, so a negative count, display value or description reaches native code as given.
  /// </summary>
  public Result AddSampleReferences(int count, long offset, uint size, uint duration, int display, byte flags, int description) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_AddSampleReferences(swigCPtr, count, offset, size, duration, display, flags, description), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustChunkOffsets(long offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_AdjustChunkOffsets(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int as is, with no Result wrapper. Its meaning is decided on the native
  /// side, and the same applies to the signed variant below.
  /// </summary>
  public int AdjustToUnsignedCompositionOffsets() {
    int ret = ModulePINVOKE.CMpeg4Media_AdjustToUnsignedCompositionOffsets(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int AdjustToSignedCompositionOffsets() {
    int ret = ModulePINVOKE.CMpeg4Media_AdjustToSignedCompositionOffsets(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning wrapper followed by AutoUpcast, as in GetSampleDescription; returns null when the
  /// native pointer is zero.
  /// </summary>
  public CMpeg4MediaInformation GetMediaInformation() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Media_GetMediaInformation(swigCPtr);
    CMpeg4MediaInformation ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4MediaInformation(cPtr, true);
    CMpeg4MediaInformation.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern: an owning wrapper refined by CMpeg4HandlerReference.AutoUpcast, or null for a
  /// zero pointer.
  /// </summary>
  public CMpeg4HandlerReference GetHandlerReference() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Media_GetHandlerReference(swigCPtr);
    CMpeg4HandlerReference ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4HandlerReference(cPtr, true);
    CMpeg4HandlerReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper (false), so disposing it leaves the native info untouched.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo GetGenericMediaInfo() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Media_GetGenericMediaInfo(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4GenericMediaInfo(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// type is forwarded unchanged to choose the header. The result starts as a plain owning
  /// CMpeg4Box that CMpeg4Box.AutoUpcast may replace by reference, so callers may receive a more
  /// specific box type.
  /// </summary>
  public CMpeg4Box GetMediaHeader(uint type) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Media_GetMediaHeader(swigCPtr, type);
    CMpeg4Box ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4Box(cPtr, true);
    CMpeg4Box.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// header is passed by its native pointer; a null header becomes a zero handle.
  /// </summary>
  public Result SetNullMediaHeader(CMpeg4NullMediaHeader header) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_SetNullMediaHeader(swigCPtr, CMpeg4NullMediaHeader.getCPtr(header)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning like GetGenericMediaInfo. SetTimeCode below passes such an object back to native
  /// code by its pointer.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode GetTimeCode() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4Media_GetTimeCode(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTimeCode(SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode info) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_SetTimeCode(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4TimeCode.getCPtr(info)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base box member so the size is computed by this type's own native entry point
  /// rather than the base one.
  /// </summary>
  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4Media_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// reader is forwarded by its native pointer, and the outcome comes back as an owned Result.
  /// Write below follows the same pattern with a writer.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Media_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each value is fetched from native code once, during static initialization of the class, so
  /// these fields need no instance and never change afterwards.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg4Media_Type_get();
  public readonly static uint VideoMediaType = ModulePINVOKE.CMpeg4Media_VideoMediaType_get();
  public readonly static uint SoundMediaType = ModulePINVOKE.CMpeg4Media_SoundMediaType_get();
  public readonly static uint TimeCodeMediaType = ModulePINVOKE.CMpeg4Media_TimeCodeMediaType_get();
  public readonly static uint ClosedCaptionMediaType = ModulePINVOKE.CMpeg4Media_ClosedCaptionMediaType_get();
  public readonly static uint TextMediaType = ModulePINVOKE.CMpeg4Media_TextMediaType_get();
  public readonly static uint SubTitleMediaType = ModulePINVOKE.CMpeg4Media_SubTitleMediaType_get();
  public readonly static uint AncillaryDataMediaType = ModulePINVOKE.CMpeg4Media_AncillaryDataMediaType_get();
  public readonly static uint SubtitleDataMediaType = ModulePINVOKE.CMpeg4Media_SubtitleDataMediaType_get();
  public readonly static uint MetadataMediaType = ModulePINVOKE.CMpeg4Media_MetadataMediaType_get();
}
}
