namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This represents a Dolby Vision metadata record with a start and a duration.
/// </summary>
public class CDolbyVisionRecord : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until each
  /// native call returns, so the finalizer cannot delete the object during a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. It is cleared on
  /// the first Dispose, so delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public CDolbyVisionRecord(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(CDolbyVisionRecord obj) {
    // A null wrapper maps to a zero pointer, so native code receives null and nothing is thrown
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CDolbyVisionRecord() {
    // Runs only when Dispose was never called. An owned native object is then deleted on the
    // finalizer thread.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose against the finalizer or another thread. After the
    // first call the handle is zero, so later calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a re-entrant Dispose on the same thread
          // skips the delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyVisionRecord(swigCPtr);
        }
        // Non-owning wrappers drop the pointer too, so calls made after Dispose pass zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CDolbyVisionRecord_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty hook that leaves the reference unchanged. Callers run it even when the reference is
  /// null.
  /// </summary>
  public static void AutoUpcast(ref CDolbyVisionRecord dibObject) {
  }

  public static CDolbyVisionRecord Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The returned wrapper owns its pointer (true) and deletes it on Dispose. The Acquire gives it
    // that reference and leaves dibObject's own reference in place.
    dibObject.Acquire();
    CDolbyVisionRecord ret = new CDolbyVisionRecord(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public Object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CDolbyVisionRecord() : this(ModulePINVOKE.new_CDolbyVisionRecord__SWIG_0(), true) {
    // Native failures are held as pending by SWIG. This check throws them as managed exceptions
    // right after the call.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This constructor initializes the start time and duration in the Dolby Vision Record in the sidecar metadata.
  /// </summary>
  public CDolbyVisionRecord(int start, int duration) : this(ModulePINVOKE.new_CDolbyVisionRecord__SWIG_1(start, duration), true) {
    // Start and duration are not range-checked here; negative values are passed to native code as
    // given.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method returns the start time of the Metadata block in the Dolby Vision Record in the sidecar metadata.
  /// </summary>
  public int GetStart() {
    int ret = ModulePINVOKE.CDolbyVisionRecord_GetStart(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method sets the start time of the Metadata block in the Dolby Vision Record in the sidecar metadata.
  /// </summary>
  public void SetStart(int value) {
    ModulePINVOKE.CDolbyVisionRecord_SetStart(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method returns the duration of the Metadata block in the Dolby Vision Record in the sidecar metadata.
  /// </summary>
  public int GetDuration() {
    int ret = ModulePINVOKE.CDolbyVisionRecord_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method sets the duration of the Metadata block in the Dolby Vision Record in the sidecar metadata.
  /// </summary>
  public void SetDuration(int value) {
    ModulePINVOKE.CDolbyVisionRecord_SetDuration(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method reads the Dolby Vision Record contents from an XML element.
  /// </summary>
  /// <returns>
  /// Result of the operation.
  /// </returns>
  /// <param name="namespace_uri">&lt;Input&gt; Dolby Vision Namespace URI.</param>
  /// <param name="element">&lt;Input&gt; Input XML Element containing Dolby Vision Record contents.</param>
  public Result Read(string namespace_uri, CXmlElement element) {
    // The caller owns the returned Result. A null element is passed as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CDolbyVisionRecord_Read(swigCPtr, namespace_uri, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method writes the Dolby Vision Record contents to an XML element.
  /// </summary>
  /// <returns>
  /// Result of the operation.
  /// </returns>
  /// <param name="namespace_uri">&lt;Input&gt; Dolby Vision Namespace URI.</param>
  /// <param name="element">&lt;Input&gt; Output XML Element containing Dolby Vision Record contents.</param>
  public Result Write(string namespace_uri, CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionRecord_Write(swigCPtr, namespace_uri, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDolbyVisionRecord_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDolbyVisionRecord_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDolbyVisionRecord_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionRecord_ToString(swigCPtr);
    // A zero pointer gives null. Otherwise the caller owns the returned string and disposes it.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Pair each Acquire with a Release, or the added reference is never returned.
    ModulePINVOKE.CDolbyVisionRecord_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDolbyVisionRecord_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CDolbyVisionRecord_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
