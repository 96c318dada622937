/*
 * Wraps a native gamut-level analysis element whose single float, out_of_gamut, is set at
 * construction or through the property and read back through the property or GetOutOfGamut. It
 * derives from CAnalysisElement and keeps two handles: its own derived pointer, and the upcast
 * pointer held by the base class. Length, binary Read and Write, and property export are overrides
 * forwarded to native code, and every call rethrows any pending native exception.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CLevelGamutAnalysis : CAnalysisElement {
  /// <summary>
  /// Pointer to the derived native object; the base class holds the pointer produced by
  /// CLevelGamutAnalysis_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the upcast pointer and the same ownership flag, so both levels
  /// agree on who deletes.
  /// </summary>
  public CLevelGamutAnalysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CLevelGamutAnalysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CLevelGamutAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

/// <summary>
/// When owning, this level clears the inherited swigCMemOwn before deleting through the derived
/// delete call. base.Dispose then sees the flag false, does not delete again, and only zeroes its
/// own handle.
/// </summary>
protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CLevelGamutAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Empty, so it leaves the reference unchanged; Upcast calls it after building the wrapper.
  /// </summary>
  static public void AutoUpcast(ref CLevelGamutAnalysis dibObject) {
  }

  /// <summary>
  /// Null input returns null. Otherwise dibObject is acquired before an owning wrapper is built on
  /// its interface pointer, so both wrappers now refer to the same native object.
  /// </summary>
  static public CLevelGamutAnalysis Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CLevelGamutAnalysis derivedObject = new CLevelGamutAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derivedObject);
    return derivedObject;
  }

  /// <summary>
  /// Builds a fresh debug view through Module.DebugProperties.Create on every read.
  /// </summary>
  public object DebugProperties {
    get {
    return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Each get or set crosses into native code; no value is cached in the wrapper.
  /// </summary>
  public float out_of_gamut {
    set {
      ModulePINVOKE.CLevelGamutAnalysis_out_of_gamut_set(swigCPtr, value); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.CLevelGamutAnalysis_out_of_gamut_get(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CLevelGamutAnalysis() : this(ModulePINVOKE.new_CLevelGamutAnalysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a native element whose out_of_gamut starts at the given value.
  /// </summary>
  public CLevelGamutAnalysis(float out_of_gamut) : this(ModulePINVOKE.new_CLevelGamutAnalysis__SWIG_1(out_of_gamut), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetOutOfGamut() { float ret = ModulePINVOKE.CLevelGamutAnalysis_GetOutOfGamut(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public override int GetLength() { int ret = ModulePINVOKE.CLevelGamutAnalysis_GetLength(swigCPtr); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Passes length through to native code along with the reader; the element's size is reported by
  /// GetLength.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) { Result ret = new Result(ModulePINVOKE.CLevelGamutAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) { Result ret = new Result(ModulePINVOKE.CLevelGamutAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  public override Result GetProperties(CProperties properties) { Result ret = new Result(ModulePINVOKE.CLevelGamutAnalysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true); if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Native type id for this class, read once when the class is initialized.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CLevelGamutAnalysis_Type_get();
}

}
