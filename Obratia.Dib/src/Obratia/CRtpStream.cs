/*
 * Wraps a native RTP stream on a socket, layered over CUdpStream so the base stream operations
 * apply to it. The constructors create an owning native object, Dispose deletes it at most once,
 * and the header and discontinuity queries go straight to native code, each followed by a check
 * for a pending native exception.
 */
namespace Obratia {
namespace Dib {

using System;
using System.Runtime.InteropServices;

public class CRtpStream : CUdpStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by the upcast call, and this class keeps the
  /// original for its own calls.
  /// </summary>
  public CRtpStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CRtpStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CRtpStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CRtpStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CRtpStream dibObject)
{

}

  /// <summary>
  /// Null input gives null; otherwise the result owns its native pointer, after Acquire is called
  /// on the source.
  /// </summary>
  public static new CRtpStream Upcast(CObject dibObject)
{
  if (dibObject == null)
     return null; 
  dibObject.Acquire();
  CRtpStream upcastDibObject = new CRtpStream(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref upcastDibObject);
  return upcastDibObject; 
}

public object DebugProperties
{
   get {return Obratia.Dib.Module.DebugProperties.Create(this);}
}

  /// <summary>
  /// The access enum is passed as its int value; the overload without length calls a separate
  /// native constructor.
  /// </summary>
  public CRtpStream(CSocket socket, CNetworkStream.StreamAccess access, int length) : this(ModulePINVOKE.new_CRtpStream__SWIG_0(CSocket.getCPtr(socket), (int)access, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CRtpStream(CSocket socket, CNetworkStream.StreamAccess access) : this(ModulePINVOKE.new_CRtpStream__SWIG_1(CSocket.getCPtr(socket), (int)access), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CRtpHeader GetHeader() {
    IntPtr cPtr = ModulePINVOKE.CRtpStream_GetHeader(swigCPtr);
    // Non-owning wrapper, so the header stays owned by the stream; a zero pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CRtpHeader ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CRtpHeader(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetDiscontinuity() {
    bool ret = ModulePINVOKE.CRtpStream_GetDiscontinuity(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CRtpStream_Type_get();
}
}
}
