/*
 * Wraps a native ID3 frame built from a type code supplied by the caller. It has no field
 * accessors; only size, read, write and property queries are passed to native code. As with the
 * other frame wrappers, the derived pointer stays here while the upcast pointer and the ownership
 * flag go to CId3Frame. Disposal deletes the derived object before the base pass.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CId3DarkFrame : CId3Frame {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the converted pointer, and ownership is tracked only in the inherited
  /// swigCMemOwn.
  /// </summary>
  public CId3DarkFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CId3DarkFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3DarkFrame obj)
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
          // The flag is cleared first, so base.Dispose does not see this object as still owned.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3DarkFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CId3DarkFrame dibObject)
  {
  }

  public static CId3DarkFrame Upcast(CObject dibObject)
  {
    if (dibObject == null)
      return null;
    // The source is acquired before an owning wrapper is built on its interface pointer.
    dibObject.Acquire();
    CId3DarkFrame upcastObject = new CId3DarkFrame(dibObject.GetInterfaceCPtr().Handle, true);
    CId3DarkFrame.AutoUpcast(ref upcastObject);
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
  /// type is passed to native code unchanged, and the new native frame is owned by this wrapper.
  /// </summary>
  public CId3DarkFrame(uint type) : this(ModulePINVOKE.new_CId3DarkFrame(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int GetSize() {
    int ret = ModulePINVOKE.CId3DarkFrame_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // length goes to native code without any check on the managed side.
    Result ret = new Result(ModulePINVOKE.CId3DarkFrame_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CId3DarkFrame_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CId3DarkFrame_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
