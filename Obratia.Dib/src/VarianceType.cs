/*
 * Wraps a native variance-type object and exposes two uint kind codes, plus GetName to look up
 * their names. The two instance constructors follow the same owned-or-borrowed pointer scheme as
 * the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class VarianceType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Both codes are read from native code during type initialization, on first use of the class,
  /// without a pending-exception check. An exception thrown here surfaces as a
  /// TypeInitializationException.
  /// </summary>
  public static readonly uint Syntax = (uint)ModulePINVOKE.VarianceType_Syntax_get();
  public static readonly uint Variance = (uint)ModulePINVOKE.VarianceType_Variance_get();

  public VarianceType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VarianceType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VarianceType() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_VarianceType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static string GetName(uint type) {
    string ret = ModulePINVOKE.VarianceType_GetName(type);
if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VarianceType() : this(ModulePINVOKE.new_VarianceType(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
