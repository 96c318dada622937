/*
 * Wraps a native light-level analysis element that holds two floats, average and maximum. Each
 * float can be set at construction or through its property and read back through the property or
 * its getter. It derives from CAnalysisElement, keeping its own derived pointer while the base
 * class holds the upcast pointer. Serialization, length and property export are forwarded to
 * native overrides, and every call rethrows any pending native exception.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CLightLevelAnalysis : CAnalysisElement {
  /// <summary>
  /// Derived native pointer, distinct from the upcast pointer stored in the base class.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer and the ownership flag go to the base class so that both levels share one
  /// ownership decision.
  /// </summary>
  public CLightLevelAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CLightLevelAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CLightLevelAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

/// <summary>
/// The ownership flag is cleared before delete_CLightLevelAnalysis runs, so the later base.Dispose
/// does not delete the native object a second time and only resets its own handle.
/// </summary>
protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CLightLevelAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty hook, so the reference passed in is never replaced.
  /// </summary>
  static public void AutoUpcast(ref CLightLevelAnalysis dibObject) {
  }

  /// <summary>
  /// Returns null for null input; otherwise it acquires dibObject and builds an owning wrapper over
  /// the same native interface pointer.
  /// </summary>
  static public CLightLevelAnalysis Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CLightLevelAnalysis derivedObject = new CLightLevelAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  /// <summary>
  /// Creates a new debug view object on each access.
  /// </summary>
  public object DebugProperties {
    get {
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Reads and writes go straight to native code on every access.
  /// </summary>
  public float average {
    set {
      ModulePINVOKE.CLightLevelAnalysis_average_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.CLightLevelAnalysis_average_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float maximum {
    set {
      ModulePINVOKE.CLightLevelAnalysis_maximum_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.CLightLevelAnalysis_maximum_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CLightLevelAnalysis() : this(ModulePINVOKE.new_CLightLevelAnalysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native element with both values preset, for example average 0.5 and maximum
  /// 1.0.
  /// </summary>
  public CLightLevelAnalysis(float average, float maximum) : this(ModulePINVOKE.new_CLightLevelAnalysis__SWIG_1(average, maximum), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetAverage and GetMaximum return the same native values that the properties read.
  /// </summary>
  public float GetAverage() { float ret = ModulePINVOKE.CLightLevelAnalysis_GetAverage(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public float GetMaximum() { float ret = ModulePINVOKE.CLightLevelAnalysis_GetMaximum(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public override int GetLength() { int ret = ModulePINVOKE.CLightLevelAnalysis_GetLength(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// The length argument goes to native code with the reader; GetLength reports the size this
  /// element uses.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) { Result ret = new Result(ModulePINVOKE.CLightLevelAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) { Result ret = new Result(ModulePINVOKE.CLightLevelAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public override Result GetProperties(CProperties properties) { Result ret = new Result(ModulePINVOKE.CLightLevelAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Type id read from native code once, when the class is initialized.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CLightLevelAnalysis_Type_get();
}

}
