/*
 * Wraps a native reader that opens a composition file, analyses it and exposes its details and
 * sequence start. Instances come from the static Create, which wraps the native pointer without
 * ownership, so Dispose then only drops the handle. The wrapper keeps no open or analysed state of
 * its own and enforces no call order. Each method forwards the held pointer to a ModulePINVOKE
 * entry point and rethrows any exception the native call left pending.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;



public class CAafReader : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true only when a caller uses the public constructor with ownership; Create always
  /// passes false.
  /// </summary>
  protected bool swigCMemOwn;

  public CAafReader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAafReader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAafReader() {
    Dispose(false);
  }


  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }


  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // With ownership false, as after Create, this branch is skipped and Dispose merely clears
        // the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { 
    return new HandleRef(this, ModulePINVOKE.CAafReader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static CAafReader Create() {
    IntPtr cPtr = ModulePINVOKE.CAafReader_Create();
    // A zero pointer from native code becomes null, so callers must check the result before use.
    CAafReader ret = (cPtr == IntPtr.Zero) ? null : new CAafReader(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result OpenComposition(string fileName) {
    // The file name goes across as a managed string. The returned Result owns its native value.
    Result ret = new Result(ModulePINVOKE.CAafReader_OpenComposition(swigCPtr, fileName), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CloseComposition() {
    ModulePINVOKE.CAafReader_CloseComposition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Close() {
    ModulePINVOKE.CAafReader_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AnalyseComposition() {
    Result ret = new Result(ModulePINVOKE.CAafReader_AnalyseComposition(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CCompositionDetails GetCompositionDetails() {
    IntPtr cPtr = ModulePINVOKE.CAafReader_GetCompositionDetails(swigCPtr);
    // The details wrapper is built without ownership, so disposing it never deletes the native
    // details object.
    CCompositionDetails ret = (cPtr == IntPtr.Zero) ? null : new CCompositionDetails(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSequenceStart() {
    // The 64-bit value comes straight from native code with no conversion.
    long ret = ModulePINVOKE.CAafReader_GetSequenceStart(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAafReader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAafReader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAafReader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAafReader_ToString(swigCPtr);
    // Unlike the details object, the returned string is owned by its wrapper; it is null when
    // native code returns zero.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAafReader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAafReader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAafReader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
