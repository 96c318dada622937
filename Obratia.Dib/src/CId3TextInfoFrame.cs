namespace Obratia.Dib
{

using System;
using System.Runtime.InteropServices;

/// <summary>
///CId3TextInfoFrame::
///
///Holds an EntryObj.  The Entry object is a structure that want to
///hold a encoding before the string.
///</summary>
public class CId3TextInfoFrame : CId3Frame {
  /// <summary>
  /// Pointer to the native CId3TextInfoFrame. The base class keeps its own pointer, upcast to
  /// CId3Frame.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer because the native base part may sit at a different address.
  /// Both levels share the one swigCMemOwn flag.
  /// </summary>
  public CId3TextInfoFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CId3TextInfoFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3TextInfoFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before base.Dispose runs, so the base sees the object as no longer
          // owned after the derived delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3TextInfoFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when this pointer was already zero, so the base pointer is cleared as well.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CId3TextInfoFrame dibObject) {
  }

  public static CId3TextInfoFrame Upcast(CObject dibObject) {
    if (dibObject == null)
        return null;
    // Acquire comes first because the new wrapper is created as owner, while dibObject keeps its
    // own handle.
    dibObject.Acquire();
    CId3TextInfoFrame ret = new CId3TextInfoFrame(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties { get{ return Module.DebugProperties.Create(this); } }

  /// <summary>
  ///CId3TextInfoFrame::CId3TextInfoFrame
  ///
  ///Constructor
  ///</summary>
  public CId3TextInfoFrame(uint type) : this(ModulePINVOKE.new_CId3TextInfoFrame(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///CId3TextInfoFrame::GetValues
  ///
  ///PARAMETERS
  ///
  ///none
  ///
  ///RETURN VALUE
  ///
  ///CEnumeratorT<CId3Text*> -- An enumerator for all of the CId3Text
  ///strings.
  ///
  ///DESCRIPTION
  ///
  ///Allso the end user to iterate throught the contained CEntry objects
  ///(as CStrings)
  ///</summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t GetValues() {
    IntPtr cPtr = ModulePINVOKE.CId3TextInfoFrame_GetValues(swigCPtr);
    // Created as not owned, so disposing or collecting this wrapper never frees the enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CId3Text_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3TextInfoFrame::AddValue
  ///
  ///PARAMETERS
  ///
  ///value  [in] -- The new value for the Text Frame. [CId3Text].
  ///
  ///RETURN VALUE
  ///
  ///Result_T  -- Result.OK if everything is OK.  Result.Error if there
  ///was a problem.
  ///
  ///DESCRIPTION
  ///
  ///This method will add a new text frame as long as the size of the
  ///current frame is less than Max.
  ///</summary>
  public Result AddValue(CId3Text value) {
    // A null CId3Text becomes a zero handle. A rejected add is reported in the Result, not as an
    // exception.
    Result ret = new Result(ModulePINVOKE.CId3TextInfoFrame_AddValue__SWIG_0(swigCPtr, CId3Text.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3TextInfoFrame::AddValue
  ///
  ///PARAMETERS
  ///
  ///value  [in] -- The new value for the Text Frame. [CString].
  ///
  ///RETURN VALUE
  ///
  ///Result_T  -- Result.OK if everything is OK.  Result.Error if there
  ///was a problem.
  ///
  ///DESCRIPTION
  ///
  ///This method will add a new text frame as long as the size of the
  ///current frame is less than Max.
  ///</summary>
  public Result AddValue(CString value) {
    // No encoding is passed from here, so the encoding of the new entry is decided natively.
    Result ret = new Result(ModulePINVOKE.CId3TextInfoFrame_AddValue__SWIG_1(swigCPtr, CString.getCPtr(value)), true);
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
    int ret = ModulePINVOKE.CId3TextInfoFrame_GetSize(swigCPtr);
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
    Result ret = new Result(ModulePINVOKE.CId3TextInfoFrame_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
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
    // Failures are reported in the Result; only queued native errors throw.
    Result ret = new Result(ModulePINVOKE.CId3TextInfoFrame_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///CId3TextInfoFrame::GetProperties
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
    Result ret = new Result(ModulePINVOKE.CId3TextInfoFrame_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
