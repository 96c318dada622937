/*
 * Wraps a native response object, frees it at most once when owned, and reads its result code
 * through a native call whose pending exceptions are rethrown here.
 */
namespace Obratia.Licensing {

using System;
using System.Runtime.InteropServices;

public class ServerResponse : IDisposable {
  private	 HandleRef swigCPtr;
  private bool  swigCMemOwnBase;

  internal ServerResponse(		   IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new		HandleRef(this, cPtr);
  }

  internal static		HandleRef getCPtr(ServerResponse obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ServerResponse() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

   protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before deleting and zeroing the handle afterwards make repeated
        // Dispose or finalizer runs skip the delete.
        if(swigCMemOwnBase) {
         swigCMemOwnBase = false;
             LicensingSWIGPINVOKE.delete_ServerResponse(swigCPtr);
         }
       swigCPtr = new		HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// An int outside the defined values still casts, yielding an undefined ServerResult.
  /// </summary>
  public virtual ServerResult Result() {
    int ret = LicensingSWIGPINVOKE.ServerResponse_Result(swigCPtr);
    if (LicensingSWIGPINVOKE.SWIGPendingException.Pending) throw LicensingSWIGPINVOKE.SWIGPendingException.Retrieve();
    return (ServerResult)ret;
  }

}

}
