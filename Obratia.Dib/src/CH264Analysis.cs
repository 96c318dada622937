/*
 * Wraps a native analysis element that holds three values named for macroblock QP: a float
 * average, and a minimum and maximum stored as ushort. The lowercase properties read and write
 * those native fields directly, with no managed copy. The Get methods are a second, read-only way
 * to reach them. As an analysis element it can report a length, read itself from a binary reader
 * handle, write itself to a writer handle, and hand a property set to native code. Lifetime
 * follows the shared wrapper pattern, in which Dispose deletes the native object only when the
 * wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CH264Analysis : CAnalysisElement {
  /// <summary>
  /// This is the pointer typed as this class. The base class keeps the upcast form separately.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native pointer is upcast before it reaches the base constructor, so base calls use the
  /// base-typed pointer, while this class's calls use cPtr unchanged.
  /// </summary>
  public CH264Analysis(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CH264Analysis_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CH264Analysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing the flag under the lock before the delete means a repeated Dispose cannot free the
    // object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CH264Analysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CH264Analysis dibObject) {

  }

  public static CH264Analysis Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // The source is acquired before its interface pointer is wrapped with ownership set. Disposing
    // the result therefore calls the native delete on that pointer.
    dibObject.Acquire();
    CH264Analysis upcastedObject = new CH264Analysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastedObject);
    return upcastedObject;
  }

  public object DebugProperties { get { return Dib.Module.DebugProperties.Create(this); } }

  public float avg_mb_qp {
    set {
      // Each set goes straight into the native object. A later get reads whatever native code
      // stored, because nothing is cached here.
      ModulePINVOKE.CH264Analysis_avg_mb_qp_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.CH264Analysis_avg_mb_qp_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort min_mb_qp {
    set {
      ModulePINVOKE.CH264Analysis_min_mb_qp_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.CH264Analysis_min_mb_qp_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort max_mb_qp {
    set {
      ModulePINVOKE.CH264Analysis_max_mb_qp_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = ModulePINVOKE.CH264Analysis_max_mb_qp_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates the native object without arguments, so the three values start as native code sets
  /// them.
  /// </summary>
  public CH264Analysis() : this(ModulePINVOKE.new_CH264Analysis__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three values are passed to native code as given. For example, (22.5f, 18, 30) stores an
  /// average of 22.5, a minimum of 18 and a maximum of 30.
  /// </summary>
  public CH264Analysis(float avg_mb_qp, ushort min_mb_qp, ushort max_mb_qp) : this(ModulePINVOKE.new_CH264Analysis__SWIG_1(avg_mb_qp, min_mb_qp, max_mb_qp), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetAverageMacroblockQp() {
    float ret = ModulePINVOKE.CH264Analysis_GetAverageMacroblockQp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetMinimumMacroblockQp() {
    ushort ret = ModulePINVOKE.CH264Analysis_GetMinimumMacroblockQp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetMaximumMacroblock() {
    ushort ret = ModulePINVOKE.CH264Analysis_GetMaximumMacroblock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length comes from native code on every call, not from a stored field.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CH264Analysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reader wrapper becomes a handle, and a null reader is passed as a zero pointer. length
  /// goes to native code unchanged. The Result is created as owner of the returned native value.
  /// </summary>
  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CH264Analysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null writer is passed as a zero pointer, following the same handle conversion as in Read.
  /// </summary>
  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CH264Analysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CH264Analysis_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This value is read once from native code during static initialization and hides the base
  /// class's Type field.
  /// </summary>
  public new static readonly uint Type = ModulePINVOKE.CH264Analysis_Type_get();
}

}
