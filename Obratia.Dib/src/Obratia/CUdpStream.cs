/*
 * Wraps a native UDP stream on a socket, sitting under CRtpStream and over CNetworkStream, with
 * each level holding its own pointer. Construction creates an owning native object, Flush goes to
 * the native override, and Dispose deletes only while owning and then passes on to the base class.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class CUdpStream : CNetworkStream {
  private HandleRef swigCPtr;

  public CUdpStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CUdpStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CUdpStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete, so repeated Dispose calls delete at most once;
  /// base.Dispose runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CUdpStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CUdpStream dibObject)
{

}

  public static new CUdpStream Upcast(CObject dibObject)
{
  if (dibObject == null)
     return null; 
  dibObject.Acquire();
  CUdpStream upcastDibObject = new CUdpStream(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref upcastDibObject);
  return upcastDibObject; 
}

public object DebugProperties
{
   get {return Obratia.Dib.Module.DebugProperties.Create(this);}
}

  /// <summary>
  /// Access is passed as its int value and length unchanged; a native error raised during
  /// construction is rethrown here.
  /// </summary>
  public CUdpStream(CSocket socket, CNetworkStream.StreamAccess access, int length) : this(ModulePINVOKE.new_CUdpStream__SWIG_0(CSocket.getCPtr(socket), (int)access, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CUdpStream(CSocket socket, CNetworkStream.StreamAccess access) : this(ModulePINVOKE.new_CUdpStream__SWIG_1(CSocket.getCPtr(socket), (int)access), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override Result Flush() {
    // The Result is built with ownership true, so it takes charge of the native result it wraps.
    Result ret = new Result(ModulePINVOKE.CUdpStream_Flush(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CUdpStream_Type_get();
}
}
}
