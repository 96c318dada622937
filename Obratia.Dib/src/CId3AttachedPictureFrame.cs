/*
 * Wraps a native ID3 attached-picture frame, with access to its MIME type text and its raw image
 * bytes, and defines the PictureType codes. Its body is read and written through binary reader and
 * writer handles. The wrapper keeps two views of one native object: the derived pointer in its own
 * swigCPtr, and the base pointer, converted by CId3AttachedPictureFrame_SWIGUpcast, which is
 * handed to CId3Frame. Disposal deletes through the derived pointer first and then lets the base
 * class clear its own handle. The inherited swigCMemOwn flag links the two steps.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CId3AttachedPictureFrame : CId3Frame {
  /// <summary>
  /// Pointer to the derived type; the base class holds the upcast pointer to the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the converted pointer together with the ownership flag, so ownership is
  /// tracked in the inherited swigCMemOwn.
  /// </summary>
  public CId3AttachedPictureFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CId3AttachedPictureFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3AttachedPictureFrame obj)
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this)
    {
      if (swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          // The inherited flag is cleared before the delete, so it no longer marks the object as
          // owned when base.Dispose runs next.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3AttachedPictureFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs inside the same lock whether or not this level owned anything, so the base gets
      // its own pass in every case.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CId3AttachedPictureFrame dibObject)
  {
  }

  public static CId3AttachedPictureFrame Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    // GetInterfaceCPtr supplies the native address that is wrapped here as an owner; the source
    // was acquired just before.
    CId3AttachedPictureFrame upcastObject = new CId3AttachedPictureFrame(dibObject.GetInterfaceCPtr().Handle, true);
    CId3AttachedPictureFrame.AutoUpcast(ref upcastObject);
    return upcastObject;
  }

    public object DebugProperties
    {
      get
      {
        return Module.DebugProperties.Create(this);
      }
    }

  /// <summary>
  /// Explicit values are the ID3v2 picture-type bytes 0x00 to 0x14 (0x11 has no member), twenty
  /// kinds. Casting a stored number to this type depends on them staying as they are.
  /// </summary>
  public enum PictureType {
    Other = 0x00,
    FileIcon32x32 = 0x01,
    FileIcon = 0x02,
    FrontCover = 0x03,
    BackCover = 0x04,
    LeafletPage = 0x05,
    Media = 0x06,
    LeadArtist = 0x07,
    Performer = 0x08,
    Conductor = 0x09,
    Orchestra = 0x0A,
    Composer = 0x0B,
    Lyricist = 0x0C,
    RecordingLocation = 0x0D,
    DuringRecording = 0x0E,
    DuringPerformance = 0x0F,
    ScreenCapture = 0x10,
    Illustration = 0x12,
    ArtistLogo = 0x13,
    PublisherLogo = 0x14
  }

  /// <summary>
  /// Creates a new native frame that this wrapper owns. The pending-error check runs only after the
  /// chained constructor has already wrapped the pointer.
  /// </summary>
  public CId3AttachedPictureFrame() : this(ModulePINVOKE.new_CId3AttachedPictureFrame(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CId3Text GetMimeType() {
    IntPtr cPtr = ModulePINVOKE.CId3AttachedPictureFrame_GetMimeType(swigCPtr);
    CId3Text ret = (cPtr == IntPtr.Zero) ? null : new CId3Text(cPtr, true);
    CId3Text.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string overload and the CId3Text overload reach separate native setters, and both report
  /// through the returned Result.
  /// </summary>
  public Result SetMimeType(string value) {
    Result ret = new Result(ModulePINVOKE.CId3AttachedPictureFrame_SetMimeType__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMimeType(CId3Text value) {
    Result ret = new Result(ModulePINVOKE.CId3AttachedPictureFrame_SetMimeType__SWIG_1(swigCPtr, CId3Text.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetValue() {
    IntPtr cPtr = ModulePINVOKE.CId3AttachedPictureFrame_GetValue(swigCPtr);
    // The byte buffer comes back as an owning CByteArray, or as null when the pointer is zero.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetValue(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CId3AttachedPictureFrame_SetValue(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetSize() {
    int ret = ModulePINVOKE.CId3AttachedPictureFrame_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CId3AttachedPictureFrame_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CId3AttachedPictureFrame_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CId3AttachedPictureFrame_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CId3AttachedPictureFrame_Type_get();
}

}
