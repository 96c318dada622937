/*
 * Wraps a native pair of short coefficients, with each read or write forwarded through
 * ModulePINVOKE and followed by a check that rethrows a pending native exception. The wrapper owns
 * the native object only when created through the parameterless constructor or with cMemoryOwn
 * true. Only in that case does Dispose pass it to the native delete.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class AdpcmPredictor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public AdpcmPredictor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null as a native null pointer.
  /// </summary>
  public static HandleRef getCPtr(AdpcmPredictor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AdpcmPredictor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_AdpcmPredictor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public short Coefficient1 {
    set {
      // C# short limits values to -32768..32767; an int such as 40000 needs an explicit cast and
      // arrives as -25536.
      ModulePINVOKE.AdpcmPredictor_Coefficient1_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.AdpcmPredictor_Coefficient1_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public short Coefficient2 {
    set {
      ModulePINVOKE.AdpcmPredictor_Coefficient2_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = ModulePINVOKE.AdpcmPredictor_Coefficient2_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public AdpcmPredictor() : this(ModulePINVOKE.new_AdpcmPredictor(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
