namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CXdsEvent : CServiceEvent {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base CServiceEvent is given the upcast pointer; this class keeps the original pointer for
  /// its own calls.
  /// </summary>
  public CXdsEvent(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CXdsEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CXdsEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native event through this class's handle and clears the inherited ownership flag,
  /// then lets the base dispose its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CXdsEvent(swigCPtr); 
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new void AutoUpcast(ref CXdsEvent dibObject) {

  }

  /// <summary>
  /// Returns null for null; otherwise acquires the source and wraps its interface pointer as an
  /// owned CXdsEvent.
  /// </summary>
  public static new CXdsEvent Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    
    
    CXdsEvent ret_val = new CXdsEvent(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret_val);
    return ret_val;
  }

  public new object DebugProperties
  {
	  get {	
    	return Module.DebugProperties.Create(this);
	  }
  }
  

  /// <summary>
  /// Any null argument reaches the native constructor as a zero handle. A failure there is thrown
  /// as the pending exception.
  /// </summary>
  public CXdsEvent(CString programName, CString programRating, CString programType, CString cgms) : this(ModulePINVOKE.new_CXdsEvent(CString.getCPtr(programName), CString.getCPtr(programRating), CString.getCPtr(programType), CString.getCPtr(cgms)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetProgramName() {
    IntPtr cPtr = ModulePINVOKE.CXdsEvent_GetProgramName(swigCPtr);
    // Null when the native side returns zero, otherwise a new owned wrapper; the other three
    // getters follow the same pattern.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
	CString.AutoUpcast(ref ret);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProgramRating() {
    IntPtr cPtr = ModulePINVOKE.CXdsEvent_GetProgramRating(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
	CString.AutoUpcast(ref ret);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetProgramType() {
    IntPtr cPtr = ModulePINVOKE.CXdsEvent_GetProgramType(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
	CString.AutoUpcast(ref ret);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetCgms() {
    IntPtr cPtr = ModulePINVOKE.CXdsEvent_GetCgms(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
	CString.AutoUpcast(ref ret);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    // The properties handle is passed as given, zero for null, and the returned native result is
    // wrapped as owned.
    Result ret = new Result(ModulePINVOKE.CXdsEvent_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public readonly static uint Type = ModulePINVOKE.CXdsEvent_Type_get();
}

}
