/*
 * Wraps a native analysis object that holds a collection of elements looked up by a uint type.
 * Managed code can add, find, remove and enumerate those elements, and read or write the whole set
 * through binary reader and writer handles. Each method passes the held pointer to a ModulePINVOKE
 * entry point, then checks SWIGPendingException and rethrows any exception the native side stored.
 * Native objects that come back are wrapped in new owning wrappers, or returned as null when the
 * pointer is zero. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAnalysis : CObject, IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef tied to this wrapper, so the wrapper is not collected while
  /// a native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer as given. Pass cMemoryOwn false when something else will delete the native
  /// object.
  /// </summary>
  public CAnalysis(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAnalysis obj) {
    // A null wrapper becomes a zero handle, so the native call receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// Dispose(bool) ignores its flag, so both paths release the native object the same way.
  /// </summary>
  ~CAnalysis() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock gives concurrent Dispose calls one consistent view of the handle and flag. The zero
    // check turns every call after the first into a no-op.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAnalysis(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so after Dispose this wrapper passes
        // a null pointer to every later native call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw handle and ties the returned interface pointer to this wrapper. Upcast reads
    // this pointer to build a second wrapper over the same native object.
    IntPtr cPtr = ModulePINVOKE.CAnalysis_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Read from native code once, when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAnalysis_Type_get();
  /// <summary>
  /// The body is empty, so the reference is left exactly as it was passed in.
  /// </summary>
  public static void AutoUpcast(ref CAnalysis dibObject) {
  }
  public static CAnalysis Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire runs on the source before the new wrapper takes ownership. The new wrapper's Dispose
    // deletes the interface pointer independently of the source wrapper.
    dibObject.Acquire();
    CAnalysis upcast = new CAnalysis(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcast);
    return upcast;
  }
  public object DebugProperties {
    get { return Module.DebugProperties.Create(this);}
  }

  /// <summary>
  /// Creates and owns a new native object. A pending native exception is thrown only after the
  /// wrapper has been built.
  /// </summary>
  public CAnalysis() : this(ModulePINVOKE.new_CAnalysis(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning enumerator, or null when the native side returns a zero pointer. Looping
  /// over it with foreach disposes it when the loop ends.
  /// </summary>
  public CAnalysisElementEnumerator GetElements() {
    IntPtr cPtr = ModulePINVOKE.CAnalysis_GetElements(swigCPtr);
    CAnalysisElementEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CAnalysisElementEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsElement(uint type) {
    bool ret = ModulePINVOKE.CAnalysis_ContainsElement(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native lookup yields a zero pointer. Otherwise each call returns a
  /// distinct new owning wrapper, even for the same element.
  /// </summary>
  public CAnalysisElement GetElement(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAnalysis_GetElement(swigCPtr, type);
    CAnalysisElement ret = (cPtr == IntPtr.Zero) ? null : new CAnalysisElement(cPtr, true);
    CAnalysisElement.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null element reaches native code as a null pointer. The outcome comes back as an owned
  /// Result, and an exception is thrown only if the native side left one pending.
  /// </summary>
  public Result AddElement(CAnalysisElement element) {
    Result ret = new Result(ModulePINVOKE.CAnalysis_AddElement(swigCPtr, CAnalysisElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveElement(CAnalysisElement element) {
    bool ret = ModulePINVOKE.CAnalysis_RemoveElement__SWIG_0(swigCPtr, CAnalysisElement.getCPtr(element));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes by type instead of by instance; the bool is whatever the native call reports.
  /// </summary>
  public bool RemoveElement(uint type) {
    bool ret = ModulePINVOKE.CAnalysis_RemoveElement__SWIG_1(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CAnalysis_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CAnalysis_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CAnalysis_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVariantArray ToVariantArray() {
    IntPtr cPtr = ModulePINVOKE.CAnalysis_ToVariantArray(swigCPtr);
    CVariantArray ret = (cPtr == IntPtr.Zero) ? null : new CVariantArray(cPtr, true);
    CVariantArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CProperties GetDescriptiveRepresentation() {
    IntPtr cPtr = ModulePINVOKE.CAnalysis_GetDescriptiveRepresentation(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAnalysis_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAnalysis_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared without override, so it hides Object.GetHashCode. Code that sees this object as
  /// object, including collections that use the default comparer, gets the runtime hash instead of
  /// this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAnalysis_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so string formatting and anything else that calls Object.ToString does not
  /// reach this method. Only callers typed as CAnalysis get the native CString.
  /// </summary>
  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CAnalysis_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to native code. Upcast calls Acquire on
  /// its source before creating an owning wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CAnalysis_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAnalysis_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAnalysis_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
