/*
 * Wraps a native loudness record built from an XML element or empty. It reads the loudness value
 * and range, maximum true-peak level, and maximum momentary and short-term loudness as floats.
 * Each getter passes the stored handle to its ModulePINVOKE function and throws any exception the
 * native side left pending before returning. Upcast turns any CObject into an owning CBwfLoudness
 * by acquiring it and wrapping its interface pointer, and Dispose or the finalizer deletes an
 * owned native object once.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBwfLoudness : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CBwfLoudness(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The handle is stored without validation; a zero pointer yields a wrapper whose calls pass a
    // null pointer to native code.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CBwfLoudness obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CBwfLoudness() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Only a nonzero handle is cleaned up. An owning wrapper deletes the native object, and every
    // wrapper ends with a zero handle, so repeated Dispose is a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBwfLoudness(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Explicit CObject implementation, hidden from editors, that asks native code for this
    // object's CObject interface pointer and wraps it with this wrapper as owner.
    return new HandleRef(this, ModulePINVOKE.CBwfLoudness_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CBwfLoudness dibObject) {
  }

  public static CBwfLoudness Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CBwfLoudness castObject = new CBwfLoudness(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref castObject);
    return castObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
    public static CBwfLoudness Create(CXmlElement element) {
      IntPtr cPtr = ModulePINVOKE.CBwfLoudness_Create(CXmlElement.getCPtr(element));
      // Null is returned when native creation yields a zero pointer; the exception check then runs
      // before the return.
      CBwfLoudness ret = (cPtr == IntPtr.Zero) ? null : new CBwfLoudness(cPtr, true);
      AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public CBwfLoudness() : this(ModulePINVOKE.new_CBwfLoudness(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    public float GetLoudnessValue() {
      // Float results are returned as the native getter reports them, with no conversion or
      // validation in this wrapper.
      float ret = ModulePINVOKE.CBwfLoudness_GetLoudnessValue(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float GetLoudnessRange() {
      float ret = ModulePINVOKE.CBwfLoudness_GetLoudnessRange(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float GetMaxTruePeakLevel() {
      float ret = ModulePINVOKE.CBwfLoudness_GetMaxTruePeakLevel(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float GetMaxMomentatryLoudness() {
      float ret = ModulePINVOKE.CBwfLoudness_GetMaxMomentatryLoudness(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float GetMaxShortTermLoudness() {
      float ret = ModulePINVOKE.CBwfLoudness_GetMaxShortTermLoudness(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CBwfLoudness_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CBwfLoudness_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Hash and text come from the native object, not from the managed wrapper; ToString returns a
    /// CString, or null, rather than a System.String.
    /// </summary>
    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CBwfLoudness_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CBwfLoudness_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Acquire() {
      // Acquire and Release only forward to native code; neither touches swigCMemOwn or the
      // handle, so they do not change what Dispose will do.
      ModulePINVOKE.CBwfLoudness_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Release() {
      ModulePINVOKE.CBwfLoudness_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReferences() {
      int ret = ModulePINVOKE.CBwfLoudness_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

}

}
