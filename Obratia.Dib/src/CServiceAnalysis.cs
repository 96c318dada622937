/*
 * Exposes a native service analysis element that collects CServiceEvent entries. Events are added
 * with AddServiceEvent and walked through the enumerator returned by GetServiceEvents. Length,
 * Read, Write and GetProperties forward to native code so the element can be serialized and
 * inspected. As with the other wrappers, each call checks for a pending native exception
 * afterward. Dispose releases the derived pointer before chaining to CAnalysisElement.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public

class CServiceAnalysis : CAnalysisElement {
  /// <summary>
  /// Derived-class pointer; the base holds the converted pointer to the same native object.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CServiceAnalysis_SWIGUpcast; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  public CServiceAnalysis(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CServiceAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CServiceAnalysis obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the inherited ownership flag before the delete and zeroing the handle make repeated
  /// Dispose calls harmless; base.Dispose always runs afterward.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CServiceAnalysis(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CServiceAnalysis dibObject)
  {
  }

  /// <summary>
  /// Null gives null. The native type is not checked here, so the caller must pass a service
  /// analysis object. Acquire balances the delete that the new owning wrapper performs when
  /// disposed.
  /// </summary>
  public static CServiceAnalysis Upcast(CObject dibObject)
  {
    if (dibObject == null)
        return null;

    dibObject.Acquire();
    CServiceAnalysis derivedObject = new CServiceAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);

    return derivedObject;
  }
  
  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Creates and owns a new native instance; a pending native exception is thrown after the wrapper
  /// exists.
  /// </summary>
  public CServiceAnalysis() : this(ModulePINVOKE.new_CServiceAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CServiceAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CServiceAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CServiceAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null; otherwise the enumerator owns its native pointer and must be
  /// disposed on its own. Unlike the other getters, no AutoUpcast step follows.
  /// </summary>
  public CServiceEventEnumerator GetServiceEvents() {
    global::System.IntPtr cPtr = ModulePINVOKE.CServiceAnalysis_GetServiceEvents(swigCPtr);
    CServiceEventEnumerator ret = (cPtr == global::System.IntPtr.Zero) ? null : new CServiceEventEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null event reaches native code as a zero pointer; the result of adding it is reported
  /// through the returned Result.
  /// </summary>
  public Result AddServiceEvent(CServiceEvent serviceEvent) {
    Result ret = new Result(ModulePINVOKE.CServiceAnalysis_AddServiceEvent(swigCPtr, CServiceEvent.getCPtr(serviceEvent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CServiceAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Native type identifier, read once at class initialization.
    /// </summary>
    public static readonly uint Type = ModulePINVOKE.CServiceAnalysis_Type_get();
}

}
