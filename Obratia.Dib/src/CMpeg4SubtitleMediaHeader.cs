/*
 * Exposes a native subtitle media header box to managed code, forwarding construction, size
 * queries, reading and writing to P/Invoke entry points on ModulePINVOKE. Each wrapper keeps its
 * own pointer to the native object, while CMpeg4FullBox receives a separately upcast pointer.
 * After every native call, the code checks for an exception the native side left pending and
 * rethrows it. Dispose frees the native object only when the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4SubtitleMediaHeader : CMpeg4FullBox {
  /// <summary>
  /// Pointer to the native object typed as this class; the base constructor gets the upcast pointer
  /// instead.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg4SubtitleMediaHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4SubtitleMediaHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4SubtitleMediaHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete call, so a repeated Dispose, or the base
        // Dispose that runs next with the same shared flag, finds it already false.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4SubtitleMediaHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4SubtitleMediaHeader dibObject) { }

  public static CMpeg4SubtitleMediaHeader Upcast(CObject dibObject) {
    if(dibObject == null)
      return null;
    // Acquire runs before an owning wrapper is built around the same interface pointer, so the
    // result holds its own claim rather than borrowing the caller's; the pointer's actual type is
    // not checked here.
    dibObject.Acquire();
    CMpeg4SubtitleMediaHeader rslt = new CMpeg4SubtitleMediaHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rslt);
    return rslt;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public CMpeg4SubtitleMediaHeader() : this(ModulePINVOKE.new_CMpeg4SubtitleMediaHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override uint GetSize() {
    uint ret = ModulePINVOKE.CMpeg4SubtitleMediaHeader_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg4SubtitleMediaHeader_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg4SubtitleMediaHeader_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg4SubtitleMediaHeader_Type_get();
}

}
