/*
 * Wraps a native track header object, exposing its enable state, usage, matrix, size, volume,
 * layer, identifier and duration, plus sample-count updates, size, read and write. Its pointer
 * handling matches CMpeg4Track: a HandleRef to the native pointer, a converted pointer for the
 * CMpeg4FullBox base, and a check after each ModulePINVOKE call that rethrows any pending native
 * exception. The constructors take the owning CMpeg4Track and wrap the new native object with
 * ownership, so Dispose deletes it unless ownership was cleared.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4TrackHeader : CMpeg4FullBox {
  /// <summary>
  /// This class's view of the native header pointer; the base class holds its own converted copy of
  /// the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CMpeg4TrackHeader_SWIGUpcast, while this
  /// class keeps the unconverted one for its own calls.
  /// </summary>
  public CMpeg4TrackHeader(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4TrackHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4TrackHeader obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the lock, ownership is cleared before delete_CMpeg4TrackHeader, and the handle is
  /// zeroed, so repeated Dispose calls are harmless; base.Dispose always runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4TrackHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

	public static void AutoUpcast(ref CMpeg4TrackHeader dibObject) {
	}

	/// <summary>
	/// Returns null for null input; otherwise Acquire is called on the source first, and the new
	/// wrapper over its interface pointer owns it and deletes it on Dispose.
	/// </summary>
	public new static CMpeg4TrackHeader Upcast(CObject dibObject) {
		if (dibObject == null)
			return null;

		dibObject.Acquire();
		CMpeg4TrackHeader upCastObject = new CMpeg4TrackHeader(dibObject.GetInterfaceCPtr().Handle, true);
		AutoUpcast(ref upCastObject);
		return upCastObject;
	}
	public new object DebugProperties { get { return Module.DebugProperties.Create(this); }}
  /// <summary>
  /// The track is passed by pointer, and a null track passes a zero pointer; a pending native error
  /// is thrown after the owning wrapper is already built.
  /// </summary>
  public CMpeg4TrackHeader(CMpeg4Track track, uint identifier, uint flag) : this(ModulePINVOKE.new_CMpeg4TrackHeader__SWIG_0(CMpeg4Track.getCPtr(track), identifier, flag), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4TrackHeader(CMpeg4Track track, uint identifier) : this(ModulePINVOKE.new_CMpeg4TrackHeader__SWIG_1(CMpeg4Track.getCPtr(track), identifier), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4TrackHeader(CMpeg4Track track, long position, uint size) : this(ModulePINVOKE.new_CMpeg4TrackHeader__SWIG_2(CMpeg4Track.getCPtr(track), position, size), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetEnabled() {
    bool ret = ModulePINVOKE.CMpeg4TrackHeader_GetEnabled(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEnabled(bool value) {
    ModulePINVOKE.CMpeg4TrackHeader_SetEnabled(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetUsage() {
    uint ret = ModulePINVOKE.CMpeg4TrackHeader_GetUsage(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUsage(uint value) {
    ModulePINVOKE.CMpeg4TrackHeader_SetUsage(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_long GetMatrix() {
    global::System.IntPtr cPtr = ModulePINVOKE.CMpeg4TrackHeader_GetMatrix(swigCPtr);
    // Non-owning; the native matrix is not freed by this wrapper and is only valid while the
    // header lives.
    SWIGTYPE_p_long ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_long(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrix(int orientation) {
    ModulePINVOKE.CMpeg4TrackHeader_SetMatrix(swigCPtr, orientation);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width and height are int here but uint on CMpeg4Track, so moving values between the two needs
  /// a cast.
  /// </summary>
  public int GetWidth() {
    int ret = ModulePINVOKE.CMpeg4TrackHeader_GetWidth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(int value) {
    ModulePINVOKE.CMpeg4TrackHeader_SetWidth(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes uint even though SetWidth takes int on this class.
  /// </summary>
  public void SetPrecisionWidth(uint value) {
    ModulePINVOKE.CMpeg4TrackHeader_SetPrecisionWidth(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetHeight() {
    int ret = ModulePINVOKE.CMpeg4TrackHeader_GetHeight(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(int value) {
    ModulePINVOKE.CMpeg4TrackHeader_SetHeight(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public short GetVolume() {
    short ret = ModulePINVOKE.CMpeg4TrackHeader_GetVolume(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVolume(short value) {
    ModulePINVOKE.CMpeg4TrackHeader_SetVolume(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public short GetLayer() {
    short ret = ModulePINVOKE.CMpeg4TrackHeader_GetLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLayer(short value) {
    ModulePINVOKE.CMpeg4TrackHeader_SetLayer(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetIdentifier() {
    uint ret = ModulePINVOKE.CMpeg4TrackHeader_GetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CMpeg4TrackHeader_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDuration(long duration) {
    ModulePINVOKE.CMpeg4TrackHeader_SetDuration(swigCPtr, duration);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddMediaSegment(long duration) {
    // Takes only a duration, with no start time as in CMpeg4Track.AddMediaSegment; the outcome is
    // in an owned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg4TrackHeader_AddMediaSegment(swigCPtr, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddMediaSamples(uint count, uint duration) {
    // Takes a sample count and a per-sample duration, with no time or hint as in
    // CMpeg4Track.AddMediaSamples.
    Result ret = new Result(ModulePINVOKE.CMpeg4TrackHeader_AddMediaSamples(swigCPtr, count, duration), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetSize() {
    // Overrides the base size with the header's own native size.
    uint ret = ModulePINVOKE.CMpeg4TrackHeader_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // Overrides the base Read; the reader passes as a pointer, and a null reader passes a zero
    // pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg4TrackHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // Overrides the base Write; failure comes back in the owned Result unless a native exception
    // is pending.
    Result ret = new Result(ModulePINVOKE.CMpeg4TrackHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Fetched from native code once, when the class is initialized; it hides the base class Type.
/// </summary>
public new static readonly uint Type = ModulePINVOKE.CMpeg4TrackHeader_Type_get();
}

}
