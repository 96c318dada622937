/*
 * Wraps a native list of 32-bit integers, layering its own pointer over the CInt32ListInherit
 * base, which receives an upcast form of the same pointer. Methods pass the derived pointer to
 * ModulePINVOKE, rethrow any pending native exception, and return either a Result or a plain
 * value. Indexed and current-value reads and writes report status through Result. ContainsValue
 * and IndexOfValue return bool and int directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CInt32List : CInt32ListInherit {
  /// <summary>
  /// Derived-class pointer used for this class's own native calls. The base keeps the pointer
  /// returned by CInt32List_SWIGUpcast instead.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cPtr is converted by CInt32List_SWIGUpcast before reaching the base, so base and derived each
  /// hold the pointer form their own native calls expect. The ownership flag is handed to the base.
  /// </summary>
  public CInt32List(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CInt32List_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CInt32List obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the inherited swigCMemOwn before deleting, so the base Dispose that follows sees false
  /// in that same field. The whole chain runs under one lock on this.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CInt32List(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CInt32List() : this(ModulePINVOKE.new_CInt32List(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddValue(int value) {
    Result ret = new Result(ModulePINVOKE.CInt32List_AddValue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result PushValue(int value) {
    Result ret = new Result(ModulePINVOKE.CInt32List_PushValue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetValue(int index, out int value) {
    Result ret = new Result(ModulePINVOKE.CInt32List_GetValue(swigCPtr, index, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetValue(int index, int value) {
    Result ret = new Result(ModulePINVOKE.CInt32List_SetValue(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCurrentValue(out int value) {
    Result ret = new Result(ModulePINVOKE.CInt32List_GetCurrentValue(swigCPtr, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCurrentValue(int value) {
    // value goes by ref only for marshalling. Any change the native side makes lands in the local
    // parameter, and the caller never sees it.
    Result ret = new Result(ModulePINVOKE.CInt32List_SetCurrentValue(swigCPtr, ref value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsValue(int value) {
    bool ret = ModulePINVOKE.CInt32List_ContainsValue(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native index as a plain int with no Result, so the value for an absent entry is
  /// whatever native code returns.
  /// </summary>
  public int IndexOfValue(int value) {
    int ret = ModulePINVOKE.CInt32List_IndexOfValue(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
