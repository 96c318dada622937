namespace Obratia.Dib
{

using System;
using System.Runtime.InteropServices;

/// <summary>
///CId3UserTextFrame::
///
///Holds an TXXX object.  The Entry object is a structure that want to
///hold a encoding before the string and encoding before the description
///string.
///</summary>
public class CId3UserTextFrame : CId3Frame {
  /// <summary>
  /// Pointer to the native CId3UserTextFrame. The base class keeps its own pointer, upcast to
  /// CId3Frame.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer because the native base part may sit at a different address.
  /// Both levels share one ownership flag.
  /// </summary>
  public CId3UserTextFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CId3UserTextFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3UserTextFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before base.Dispose, so the base sees the object as no longer
          // owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3UserTextFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when this pointer was already zero, so the base pointer is cleared too.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CId3UserTextFrame dibObject) {
  }

  public static CId3UserTextFrame Upcast(CObject dibObject) {
    if (dibObject == null)
        return null;
    // Acquire comes first because the new wrapper is created as owner, while dibObject keeps its
    // own handle.
    dibObject.Acquire();
    CId3UserTextFrame ret = new CId3UserTextFrame(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get{ return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The frame type code is read from the native library when the type is first used.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CId3UserTextFrame_Type_get();
  /// <summary>
  ///CId3UserTextFrame::CId3UserTextFrame
  ///
  ///Constructor
  ///</summary>
  public CId3UserTextFrame() : this(ModulePINVOKE.new_CId3UserTextFrame(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3UserTextFrame::GetDescription
  ///
  ///</summary>
  public CId3Text GetDescription() {
    IntPtr cPtr = ModulePINVOKE.CId3UserTextFrame_GetDescription(swigCPtr);
    // A zero pointer gives null. Otherwise the caller owns the returned wrapper and should dispose
    // it.
    CId3Text ret = (cPtr == IntPtr.Zero) ? null : new CId3Text(cPtr, true);
    CId3Text.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3UserTextFrame::SetDescription
  ///
  ///</summary>
  public Result SetDescription(CId3Text buffer) {
    // The description and the value each carry their own encoding, so set this CId3Text's encoding
    // before passing it in.
    Result ret = new Result(ModulePINVOKE.CId3UserTextFrame_SetDescription(swigCPtr, CId3Text.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3UserTextFrame::GetValue
  ///
  ///</summary>
  public CId3Text GetValue() {
    IntPtr cPtr = ModulePINVOKE.CId3UserTextFrame_GetValue(swigCPtr);
    // A zero pointer gives null. Otherwise the caller owns the returned wrapper and should dispose
    // it.
    CId3Text ret = (cPtr == IntPtr.Zero) ? null : new CId3Text(cPtr, true);
    CId3Text.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3UserTextFrame::SetValue
  ///
  ///</summary>
  public Result SetValue(CId3Text buffer) {
    // The value's encoding is independent of the description's and must be set on this CId3Text
    // first.
    Result ret = new Result(ModulePINVOKE.CId3UserTextFrame_SetValue(swigCPtr, CId3Text.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3::GetSize
  ///
  ///PARAMETERS
  ///
  ///none
  ///
  ///RETURN VALUE
  ///
  ///int - The size of the CId3.
  ///
  ///DESCRIPTION
  ///
  ///This method returns the size of the entire raw CId3 structure.
  ///Basically Header + Current Payload + Padding(if applicable);
  ///</summary>
  public virtual int GetSize() {
    int ret = ModulePINVOKE.CId3UserTextFrame_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3::ReadData
  ///
  ///PARAMETERS
  ///
  ///reader  [in] -- The CBinaryreader used to inject the data. length
  ///[in] -- The length of the CId3 in raw format.
  ///
  ///RETURN VALUE
  ///
  ///Result_T -- If there is a problem Result.Error will be returned. If
  ///everything goes correctly - Result.Ok.
  ///
  ///DESCRIPTION
  ///
  ///This method will read the CId3 from a binary reader.
  ///</summary>
  public virtual Result ReadData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // length is the raw length of the frame in the stream.
    Result ret = new Result(ModulePINVOKE.CId3UserTextFrame_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3::WriteData
  ///
  ///PARAMETERS
  ///
  ///writer  [in] -- The CBinaryWriter used to change the data.
  ///
  ///RETURN VALUE
  ///
  ///Result_T -- If there is a problem Result.Error will be returned. If
  ///everything goes correctly - Result.Ok.
  ///
  ///DESCRIPTION
  ///
  ///This method writes the CId3 to a binary writer.
  ///</summary>
  public virtual Result WriteData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CId3UserTextFrame_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3UserTextFrame::GetProperties
  ///
  ///PARAMETERS
  ///
  ///properties -- [in,out] the PROPERTIES structure where the
  ///information will go.
  ///
  ///RETURN VALUE
  ///
  ///Result_T -- OK if the properties structure is populated or ERROR if
  ///not.
  ///
  ///DESCRIPTION
  ///
  ///This method will populate the Property tree with the correct strings
  ///and iterators so that the user sees the format correctly.
  ///</summary>
  public override Result GetProperties(CProperties properties) {
    // properties is filled in place, and an ERROR Result means it was not populated.
    Result ret = new Result(ModulePINVOKE.CId3UserTextFrame_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
