namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CWrappedStream : CStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its CStream view, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  public CWrappedStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CWrappedStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CWrappedStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's handle first and clears the inherited ownership flag before
  /// base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CWrappedStream(swigCPtr); 
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CWrappedStream dibObject) {

  }

  public static new CWrappedStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    
    
    CWrappedStream ret_val = new CWrappedStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret_val);
    return ret_val;
  }

  public new object DebugProperties
  {
	  get {	
    	return Module.DebugProperties.Create(this);
	  }
  }
  

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CWrappedStream_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CStream GetStream() {
    IntPtr cPtr = ModulePINVOKE.CWrappedStream_GetStream(swigCPtr);
    // Null when the native side returns zero; otherwise an owned CStream wrapper.
    CStream ret = (cPtr == IntPtr.Zero) ? null : new CStream(cPtr, true);
	CStream.AutoUpcast(ref ret);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CWrappedStream_Type_get();
}

}
