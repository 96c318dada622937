/*
 * Wraps a native analysis element holding one float confidence value, which can be set at
 * construction, read or written through a property, or read with a getter. Length, binary read and
 * write, and property export override CAnalysisElement and go straight to native code. After each
 * native call, an exception recorded by native code is rethrown. When this wrapper owns the native
 * object, Dispose deletes it once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSceneChangeAnalysis : CAnalysisElement {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer CSceneChangeAnalysis_SWIGUpcast returns for cPtr, while this
  /// class keeps cPtr for its own calls. cMemoryOwn decides whether Dispose deletes the object.
  /// </summary>
  public CSceneChangeAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSceneChangeAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSceneChangeAnalysis obj) {
    // A null wrapper becomes a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so a repeated or concurrent Dispose cannot
          // delete the object twice; the lock serializes this check.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSceneChangeAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed within the same lock, after this pointer has been zeroed.
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSceneChangeAnalysis dibObject)
  {
  }

  public new static CSceneChangeAnalysis Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    // Acquire runs on the source object before the new wrapper takes ownership of its interface
    // pointer, which that wrapper deletes on its own Dispose.
    dibObject.Acquire();
    CSceneChangeAnalysis test = new CSceneChangeAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref test);
    return test;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public float confidence {
    set {
      ModulePINVOKE.CSceneChangeAnalysis_confidence_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The value is fetched before the exception check, so a native failure throws rather than
      // returning it.
      float ret = ModulePINVOKE.CSceneChangeAnalysis_confidence_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CSceneChangeAnalysis() : this(ModulePINVOKE.new_CSceneChangeAnalysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses a separate native constructor overload. The parameterless overload leaves the starting
  /// value to native code.
  /// </summary>
  public CSceneChangeAnalysis(float confidence) : this(ModulePINVOKE.new_CSceneChangeAnalysis__SWIG_1(confidence), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetConfidence() {
    float ret = ModulePINVOKE.CSceneChangeAnalysis_GetConfidence(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CSceneChangeAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CSceneChangeAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CSceneChangeAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CSceneChangeAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSceneChangeAnalysis_Type_get();
}

}
