/*
 * Wraps a native syntax variance that adds a position to the severity and message held by
 * CVariance, and reports its data through GetProperties. Like the other derived wrappers, it keeps
 * its own pointer beside the upcast pointer given to the base, and it deletes through its own
 * pointer before the base Dispose runs.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSyntaxVariance : CVariance {
  private HandleRef swigCPtr;

  public CSyntaxVariance(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSyntaxVariance_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSyntaxVariance obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSyntaxVariance(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSyntaxVariance dibObject) {
  }

  public static CSyntaxVariance Upcast( CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSyntaxVariance objectTyped = new CSyntaxVariance(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref objectTyped);
    return objectTyped;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The severity enum is cast to int for the native call, and the new native object is owned by
  /// this wrapper.
  /// </summary>
  public CSyntaxVariance(long position, CVariance.Severity severity, CString message) : this(ModulePINVOKE.new_CSyntaxVariance(position, (int)severity, CString.getCPtr(message)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CSyntaxVariance_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the given properties object to native code and returns its Result as an owned wrapper;
  /// only a pending native exception makes this throw.
  /// </summary>
  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSyntaxVariance_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CSyntaxVariance_Type_get();
}

}
