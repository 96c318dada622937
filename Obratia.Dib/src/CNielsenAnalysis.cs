/*
 * Wraps a native analysis element so managed code can read and change its sid, naes type, level
 * and raw timestamp, and can read, write and list its properties. Each member forwards to a
 * ModulePINVOKE entry point with the pointer in swigCPtr. It then checks the pending-exception
 * slot and rethrows anything the native call recorded there. The constructor gives the base an
 * upcast pointer while this class keeps its own, so each level calls native code with a pointer of
 * its own type. Dispose deletes the native object only if this wrapper owns it, then lets the base
 * clear its own pointer.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CNielsenAnalysis : CAnalysisElement {
  /// <summary>
  /// Pointer to the native object as this class's type, separate from the upcast pointer the base
  /// holds; set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base as swigCMemOwn and decides whether Dispose deletes the native
  /// object.
  /// </summary>
  public CNielsenAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CNielsenAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CNielsenAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the delete, so a second Dispose or a later finalizer call finds
  /// nothing to delete; the lock keeps two threads from disposing at once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CNielsenAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty for this type, so Upcast returns the wrapper exactly as it was built.
  /// </summary>
  public static void AutoUpcast(ref CNielsenAnalysis dibObject) {
  }

  /// <summary>
  /// Acquire runs before the new wrapper is created with ownership set, so the new owner comes with
  /// a native reference of its own; a null input returns null without touching native code.
  /// </summary>
  public new static CNielsenAnalysis Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CNielsenAnalysis ret = new CNielsenAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Field-style accessor; every get and set calls native code, and nothing is cached on the
  /// managed side.
  /// </summary>
  public int sid {
    set {
      ModulePINVOKE.CNielsenAnalysis_sid_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = ModulePINVOKE.CNielsenAnalysis_sid_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CString naes {
    set {
      ModulePINVOKE.CNielsenAnalysis_naes_set(swigCPtr, CString.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CNielsenAnalysis_naes_get(swigCPtr);
      // Built with ownership false, so disposing the returned CString leaves the native string,
      // which belongs to this analysis object, in place; a zero pointer yields null.
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CString level {
    set {
      ModulePINVOKE.CNielsenAnalysis_level_set(swigCPtr, CString.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CNielsenAnalysis_level_get(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint raw_timestamp {
    set {
      ModulePINVOKE.CNielsenAnalysis_raw_timestamp_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = ModulePINVOKE.CNielsenAnalysis_raw_timestamp_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CNielsenAnalysis() : this(ModulePINVOKE.new_CNielsenAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSid() {
    int ret = ModulePINVOKE.CNielsenAnalysis_GetSid(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSid(int sid) {
    ModulePINVOKE.CNielsenAnalysis_SetSid(swigCPtr, sid);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetNaesType() {
    IntPtr cPtr = ModulePINVOKE.CNielsenAnalysis_GetNaesType(swigCPtr);
    // Unlike the naes property, the wrapper here owns the returned native string and deletes it
    // when disposed; a zero pointer yields null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNaesType(CString naes) {
    ModulePINVOKE.CNielsenAnalysis_SetNaesType(swigCPtr, CString.getCPtr(naes));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetLevel() {
    IntPtr cPtr = ModulePINVOKE.CNielsenAnalysis_GetLevel(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLevel(CString level) {
    ModulePINVOKE.CNielsenAnalysis_SetLevel(swigCPtr, CString.getCPtr(level));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetTimestamp() {
    uint ret = ModulePINVOKE.CNielsenAnalysis_GetTimestamp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimestamp(uint timestamp) {
    ModulePINVOKE.CNielsenAnalysis_SetTimestamp(swigCPtr, timestamp);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The override lets callers that hold a CAnalysisElement get this type's length from native
  /// code.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CNielsenAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // The native Result is wrapped with ownership; length is passed through unchecked and any
    // range check happens natively.
    Result ret = new Result(ModulePINVOKE.CNielsenAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CNielsenAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CNielsenAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialised; every later read returns that stored
  /// value.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CNielsenAnalysis_Type_get();
}
}
