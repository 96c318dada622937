/*
 * Wraps a native track object so managed code can read and change its properties and its child
 * objects, then size, read and write it through a binary reader and writer. Each wrapper keeps a
 * HandleRef to the native pointer, and the base class gets the same pointer converted by
 * CMpeg4Track_SWIGUpcast. Every call goes through ModulePINVOKE and is then followed by a check
 * for a pending native exception, which is rethrown in managed code. Child objects come back
 * either as owning wrappers, which delete native memory on Dispose, or as plain non-owning pointer
 * wrappers. Dispose runs under a lock on this wrapper, and deletes native memory only when this
 * wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4Track : CMpeg4Box {
  /// <summary>
  /// The native track pointer as this class sees it; the base class holds its own converted copy,
  /// and both must refer to the same native object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The HandleRef pairs the pointer with this wrapper, so the wrapper stays reachable for the
  /// length of each native call; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CMpeg4Track(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4Track_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native setters such as SetTrackHeader(null) receive a
  /// null pointer instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4Track obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before delete_CMpeg4Track, and the handle is zeroed afterwards,
  /// so a second Dispose neither deletes twice nor touches a freed pointer; base.Dispose runs
  /// whether or not anything was deleted here.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4Track(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

	/// <summary>
	/// Has an empty body, so the reference passed in is left unchanged; the getters and Upcast call
	/// it after creating each wrapper.
	/// </summary>
	public static void AutoUpcast(ref CMpeg4Track dibObject) {
	}

	/// <summary>
	/// Returns null for null input. Otherwise Acquire is called on the source object first, and
	/// then a new wrapper is built over its interface pointer with ownership set, so disposing the
	/// result calls delete_CMpeg4Track.
	/// </summary>
	public new static CMpeg4Track Upcast(CObject dibObject) {
		if (dibObject == null)
			return null;

		dibObject.Acquire();
		CMpeg4Track upCastObject = new CMpeg4Track(dibObject.GetInterfaceCPtr().Handle, true);
		AutoUpcast(ref upCastObject);
		return upCastObject;
	}
	/// <summary>
	/// Hides the base property; each read builds a fresh object from this track through
	/// Module.DebugProperties.Create.
	/// </summary>
	public new object DebugProperties { get { return Module.DebugProperties.Create(this); }}
  /// <summary>
  /// Builds a new native track for the given movie; a null movie passes a zero pointer. The wrapper
  /// owns the result, and a native error stored during construction is thrown only after the
  /// wrapper already exists.
  /// </summary>
  public CMpeg4Track(CMpeg4Movie movie, uint identifier, uint flag) : this(ModulePINVOKE.new_CMpeg4Track__SWIG_0(CMpeg4Movie.getCPtr(movie), identifier, flag), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the three-argument constructor but without the flag value, using a different native
  /// constructor.
  /// </summary>
  public CMpeg4Track(CMpeg4Movie movie, uint identifier) : this(ModulePINVOKE.new_CMpeg4Track__SWIG_1(CMpeg4Movie.getCPtr(movie), identifier), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the native track from a position and a size instead of an identifier; the values are
  /// passed through unchanged.
  /// </summary>
  public CMpeg4Track(CMpeg4Movie movie, long position, uint size) : this(ModulePINVOKE.new_CMpeg4Track__SWIG_2(CMpeg4Movie.getCPtr(movie), position, size), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetEnabled() {
    // Native errors do not surface as exceptions during the call; they are stored, and the Pending
    // check below turns them into a managed throw before the value is returned.
    bool ret = ModulePINVOKE.CMpeg4Track_GetEnabled(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEnabled(bool value) {
    ModulePINVOKE.CMpeg4Track_SetEnabled(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetUsage() {
    uint ret = ModulePINVOKE.CMpeg4Track_GetUsage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUsage(uint value) {
    ModulePINVOKE.CMpeg4Track_SetUsage(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_long GetMatrix() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetMatrix(swigCPtr);
    // The wrapper is created with ownership false, so disposing it never frees the native matrix,
    // and it is only usable while the track stays alive; a zero pointer gives null.
    SWIGTYPE_p_long ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_long(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter takes an int orientation, not a matrix; the native side decides which matrix that
  /// produces, so GetMatrix afterwards may not match any value passed here.
  /// </summary>
  public void SetMatrix(int orientation) {
    ModulePINVOKE.CMpeg4Track_SetMatrix(swigCPtr, orientation);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width and height are uint here, but int on CMpeg4TrackHeader, so copying between them needs a
  /// cast; for example 4000000000u does not fit in an int.
  /// </summary>
  public uint GetWidth() {
    uint ret = ModulePINVOKE.CMpeg4Track_GetWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(uint value) {
    ModulePINVOKE.CMpeg4Track_SetWidth(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Separate native call from SetWidth; what it stores is decided on the native side.
  /// </summary>
  public void SetPrecisionWidth(uint value) {
    ModulePINVOKE.CMpeg4Track_SetPrecisionWidth(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetHeight() {
    uint ret = ModulePINVOKE.CMpeg4Track_GetHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(uint value) {
    ModulePINVOKE.CMpeg4Track_SetHeight(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public short GetVolume() {
    short ret = ModulePINVOKE.CMpeg4Track_GetVolume(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVolume(short value) {
    ModulePINVOKE.CMpeg4Track_SetVolume(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public short GetLayer() {
    short ret = ModulePINVOKE.CMpeg4Track_GetLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLayer(short value) {
    ModulePINVOKE.CMpeg4Track_SetLayer(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetIdentifier() {
    uint ret = ModulePINVOKE.CMpeg4Track_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMpeg4Track_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetDuration and SetHeaderDuration are separate native calls; setting one gives no guarantee
  /// about what GetDuration returns for the other.
  /// </summary>
  public void SetDuration(long value) {
    ModulePINVOKE.CMpeg4Track_SetDuration(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHeaderDuration(long value) {
    ModulePINVOKE.CMpeg4Track_SetHeaderDuration(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings GetLoadSettings() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetLoadSettings(swigCPtr);
    // Ownership is false, so disposing this wrapper leaves the native settings in place; null is
    // returned for a zero pointer.
    SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLoadSettings(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings value) {
    // A null value is passed as a zero pointer rather than rejected here.
    ModulePINVOKE.CMpeg4Track_SetLoadSettings(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackLoadSettings.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode GetApertureMode() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetApertureMode(swigCPtr);
    // Non-owning like GetLoadSettings; the result is only valid while the track keeps that object.
    SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetApertureMode(SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode value) {
    ModulePINVOKE.CMpeg4Track_SetApertureMode(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4AppleTrackApertureMode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4EditList GetEditList() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetEditList(swigCPtr);
    // Unlike the plain pointer getters, this wrapper is created with ownership true, so disposing
    // it calls the edit list's own delete function; AutoUpcast then leaves the reference as it is.
    CMpeg4EditList ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4EditList(cPtr, true);
		CMpeg4EditList.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEditList(CMpeg4EditList editList) {
    // The returned Result owns its native object; the edit list is passed as a pointer, and null
    // passes a zero pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_SetEditList(swigCPtr, CMpeg4EditList.getCPtr(editList)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4Media GetMedia() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetMedia(swigCPtr);
    // Owning wrapper over the native media; a zero pointer gives null, and AutoUpcast runs on the
    // null too.
    CMpeg4Media ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4Media(cPtr, true);
		CMpeg4Media.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes type, scale and a name pointer to the native side and wraps what it returns with
  /// ownership; a zero return gives null rather than an exception, unless a native exception is
  /// pending.
  /// </summary>
  public CMpeg4Media NewMedia(uint type, uint scale, SWIGTYPE_p_Obratia__Dib__CMpeg4String name) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_NewMedia(swigCPtr, type, scale, SWIGTYPE_p_Obratia__Dib__CMpeg4String.getCPtr(name));
    CMpeg4Media ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4Media(cPtr, true);
		CMpeg4Media.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMedia() {
    // Takes no arguments, so it works only from state already held by the native track; the
    // outcome is reported through the owned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_AddMedia(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMediaSegment(long time, long duration) {
    // Takes both a start time and a duration, unlike CMpeg4TrackHeader.AddMediaSegment, which
    // takes only a duration.
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_AddMediaSegment(swigCPtr, time, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMediaSamples(long time, uint count, uint duration, int hint) {
    // Passes time, sample count, per-sample duration and an int hint unchanged.
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_AddMediaSamples(swigCPtr, time, count, duration, hint), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetMovieTime(long time, out long media) {
    // Returns one time value and writes a second one to media through the out parameter; both come
    // from the same native call.
    long ret = ModulePINVOKE.CMpeg4Track_GetMovieTime(swigCPtr, time, out media);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetMediaTime(long time) {
    // Converts one time value in a single native call; unlike GetMovieTime, there is no second
    // output.
    long ret = ModulePINVOKE.CMpeg4Track_GetMediaTime(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustToUnsignedCompositionOffsets() {
    // The two Adjust methods call separate native functions, and each reports its outcome through
    // an owned Result rather than by throwing.
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_AdjustToUnsignedCompositionOffsets(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AdjustToSignedCompositionOffsets() {
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_AdjustToSignedCompositionOffsets(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg4UserData GetUserData() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetUserData(swigCPtr);
    // Owning wrapper like GetMedia; null when the native side returns a zero pointer.
    CMpeg4UserData ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4UserData(cPtr, true);
		CMpeg4UserData.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUserData(CMpeg4UserData value) {
    ModulePINVOKE.CMpeg4Track_SetUserData(swigCPtr, CMpeg4UserData.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata GetMetadata() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetMetadata(swigCPtr);
    // Non-owning wrapper; it is only valid while the track keeps that metadata object.
    SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMetadata(SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata value) {
    ModulePINVOKE.CMpeg4Track_SetMetadata(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4Metadata.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4TrackHeader GetTrackHeader() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetTrackHeader(swigCPtr);
    // Owning wrapper over the native header object, which exposes its own set of width, height,
    // duration and sample properties.
    CMpeg4TrackHeader ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4TrackHeader(cPtr, true);
		CMpeg4TrackHeader.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTrackHeader(CMpeg4TrackHeader value) {
    ModulePINVOKE.CMpeg4Track_SetTrackHeader(swigCPtr, CMpeg4TrackHeader.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4Edits GetEdits() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetEdits(swigCPtr);
    // Owning wrapper; a zero pointer gives null.
    CMpeg4Edits ret = (cPtr == global::System.IntPtr.Zero) ? null : new CMpeg4Edits(cPtr, true);
		CMpeg4Edits.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEdits(CMpeg4Edits value) {
    ModulePINVOKE.CMpeg4Track_SetEdits(swigCPtr, CMpeg4Edits.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTrackReferenceCount() {
    // Count for the index passed to GetTrackReferenceType; any range check on the index is left to
    // the native side.
    int ret = ModulePINVOKE.CMpeg4Track_GetTrackReferenceCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType GetTrackReferenceType(int index) {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4Track_GetTrackReferenceType(swigCPtr, index);
    // Non-owning wrapper for the reference at index; a zero pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddTrackReferenceType(SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType type) {
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_AddTrackReferenceType(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4TrackReferenceType.getCPtr(type)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override of the base size so it reports the track's native size; it is called on the same
  /// native track pointer that Write uses.
  /// </summary>
  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4Track_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // Overrides the base Read; the reader is passed as a pointer, and the outcome comes back in an
    // owned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // Overrides the base Write; it reports failure through the Result, and throws only for a
    // pending native exception.
    Result ret = new Result(ModulePINVOKE.CMpeg4Track_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Read once from native code when the class is first initialized; new hides the base class's Type
/// value.
/// </summary>
public new static readonly uint Type = ModulePINVOKE.CMpeg4Track_Type_get();
}

}
