/*
 * Wraps a native AC-3 elementary stream. The managed class creates the native object, reads three
 * static identifiers from native code, and forwards ClearPayload through its own handle. Disposal
 * deletes the native object only while this wrapper owns it, then passes control to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2Ac3Stream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base stores the pointer converted for CMpeg2ElementaryStream; this class keeps the raw
  /// cPtr for its own calls.
  /// </summary>
  public CMpeg2Ac3Stream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2Ac3Stream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static HandleRef getCPtr(CMpeg2Ac3Stream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Ac3Stream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static readonly uint Type = ModulePINVOKE.CMpeg2Ac3Stream_Type_get();
  /// <summary>
  /// StreamType and DvbStreamType are read from native code once, when the type is first used.
  /// </summary>
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2Ac3Stream_StreamType_get();
  public static readonly byte DvbStreamType = ModulePINVOKE.CMpeg2Ac3Stream_DvbStreamType_get();
  public static void AutoUpcast(ref CMpeg2Ac3Stream dibObject)
  {
  }
  public static CMpeg2Ac3Stream Upcast(CObject dibObject)
  {
    if (dibObject == null)
    {
      return null;
    }
    dibObject.Acquire();
    CMpeg2Ac3Stream result = new CMpeg2Ac3Stream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }
  public object DebugProperties
  {
    get
    {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// container_type reaches the native constructor unchanged; the new object is owned by this
  /// wrapper.
  /// </summary>
  public CMpeg2Ac3Stream(uint container_type) : this(ModulePINVOKE.new_CMpeg2Ac3Stream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base method so the call reaches the native AC-3 stream implementation.
  /// </summary>
  public override void ClearPayload() {
    ModulePINVOKE.CMpeg2Ac3Stream_ClearPayload(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
