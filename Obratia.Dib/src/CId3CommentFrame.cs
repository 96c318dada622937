/*
 * Wraps a native ID3 comment frame that holds two text values: a description and the comment
 * itself. Each can be read as CId3Text and set from either CId3Text or CString. Reading, writing
 * and size queries go to native code, with the reader length passed through. GetProperties
 * overrides the base with this frame's own native entry point. The native object is split into a
 * derived pointer kept here and an upcast pointer held by CId3Frame, and the inherited swigCMemOwn
 * flag ties the two together.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CId3CommentFrame : CId3Frame {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the upcast pointer and the ownership flag, and this class keeps the
  /// original derived pointer.
  /// </summary>
  public CId3CommentFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CId3CommentFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3CommentFrame obj)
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
          // The flag is cleared before the derived delete, so base.Dispose finds it false
          // afterwards.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3CommentFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called after the derived handle is zeroed, so the base's pass runs under the same lock.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CId3CommentFrame dibObject)
  {
  }

  public static CId3CommentFrame Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CId3CommentFrame upcastObject = new CId3CommentFrame(dibObject.GetInterfaceCPtr().Handle, true);
    CId3CommentFrame.AutoUpcast(ref upcastObject);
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
  /// Allocates a new native frame that this wrapper owns.
  /// </summary>
  public CId3CommentFrame() : this(ModulePINVOKE.new_CId3CommentFrame(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CId3Text GetDescription() {
    IntPtr cPtr = ModulePINVOKE.CId3CommentFrame_GetDescription(swigCPtr);
    // Each call gives a new owning CId3Text, or null when native code returns a zero pointer.
    CId3Text ret = (cPtr == IntPtr.Zero) ? null : new CId3Text(cPtr, true);
    CId3Text.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the setters on the picture frame, these setters return nothing, so a native failure
  /// shows up only as a rethrown pending exception.
  /// </summary>
  public void SetDescription(CId3Text value) {
    ModulePINVOKE.CId3CommentFrame_SetDescription__SWIG_0(swigCPtr, CId3Text.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDescription(CString value) {
    ModulePINVOKE.CId3CommentFrame_SetDescription__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CId3Text GetComment() {
    IntPtr cPtr = ModulePINVOKE.CId3CommentFrame_GetComment(swigCPtr);
    CId3Text ret = (cPtr == IntPtr.Zero) ? null : new CId3Text(cPtr, true);
    CId3Text.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComment(CId3Text value) {
    ModulePINVOKE.CId3CommentFrame_SetComment__SWIG_0(swigCPtr, CId3Text.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetComment(CString value) {
    ModulePINVOKE.CId3CommentFrame_SetComment__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetSize() {
    int ret = ModulePINVOKE.CId3CommentFrame_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length goes to native code unchanged, with no range check on the managed side.
  /// </summary>
  public virtual Result ReadData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CId3CommentFrame_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CId3CommentFrame_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CId3CommentFrame_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type code, read once when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CId3CommentFrame_Type_get();
}

}
