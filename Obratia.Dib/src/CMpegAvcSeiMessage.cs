/*
 * Wraps a native message object one level below the video SEI message wrapper it derives from. The
 * constructor gives the base an upcast pointer and keeps its own pointer, so each level disposes
 * through its own native delete call. Static fields read message-kind codes from the native module
 * once, when the type initializes.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// CMpegAvcSeiMessage .NET class
/// </summary>
public class CMpegAvcSeiMessage : Obratia.Dib.CMpegVideoSeiMessage {
  private HandleRef swigCPtr;

  /// <exclude/>
  public CMpegAvcSeiMessage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegAvcSeiMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    // This class keeps the pointer as received, while the base stores the upcast pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <exclude/>
  public static HandleRef getCPtr(CMpegAvcSeiMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <exclude/>
  protected override void Dispose(bool disposing) {
    // The object is deleted through this class's entry point, and the inherited flag is cleared
    // first, so it is already false when base.Dispose runs.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcSeiMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs inside the same lock and regardless of ownership.
      base.Dispose(disposing);
    }
  }

  /// <exclude/>
  public static void AutoUpcast(ref CMpegAvcSeiMessage dibObject) {
    
  }

  /// <exclude/>
  public static CMpegAvcSeiMessage Upcast(Obratia.Dib.CObject dibObject) {
    // A null input gives null. Otherwise Acquire is called on the source before its interface
    // pointer is wrapped with ownership true.
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpegAvcSeiMessage upcasted = new CMpegAvcSeiMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcasted);
    return upcasted;
  }

  /// <exclude/>
  public object DebugProperties {
    get {
      // Every read builds a new debug view.
      return Module.DebugProperties.Create(this);
    }
  }
  
  /// <summary>
  /// Creates a new native message and takes ownership of it.
  /// </summary>
  public CMpegAvcSeiMessage() : this(ModulePINVOKE.new_CMpegAvcSeiMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <exclude/>
  public static readonly int BufferingPeriod = ModulePINVOKE.CMpegAvcSeiMessage_BufferingPeriod_get();
  /// <exclude/>
  public static readonly int PictureTiming = ModulePINVOKE.CMpegAvcSeiMessage_PictureTiming_get();
  /// <exclude/>
  public static readonly int UserDataRegistered = ModulePINVOKE.CMpegAvcSeiMessage_UserDataRegistered_get();
  /// <exclude/>
  public static readonly int UserDataUnregistered = ModulePINVOKE.CMpegAvcSeiMessage_UserDataUnregistered_get();
  /// <exclude/>
  public static readonly int MasteringDisplayColorVolume = ModulePINVOKE.CMpegAvcSeiMessage_MasteringDisplayColorVolume_get();
  /// <exclude/>
  public static readonly int ContentLightLevelInfo = ModulePINVOKE.CMpegAvcSeiMessage_ContentLightLevelInfo_get();
}

}
