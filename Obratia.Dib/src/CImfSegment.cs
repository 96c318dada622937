using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
    
/// <summary>
/// Managed wrapper around a native segment that holds a collection of sequences, reachable by index
/// or through an enumerator.
/// </summary>
public class CImfSegment : CObject, IDisposable {
  /// <summary>
  /// HandleRef ties this wrapper to the pointer, so the garbage collector cannot finalize the
  /// wrapper, and delete the native object, while a call using it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. It is cleared the
  /// first time deletion runs.
  /// </summary>
  protected bool swigCMemOwn;

  /** \internal CImfSegment(IntPtr cPtr, bool cMemoryOwn) */
  public CImfSegment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /** \internal getCPtr(CImfSegment obj) */
  public static HandleRef getCPtr(CImfSegment obj) {
    // A null wrapper becomes a zero handle, which the native side receives in place of a missing
    // argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CImfSegment() {
    // Finalizer path. An owning wrapper that was never disposed still deletes its native object
    // here, only later and on the finalizer thread.
    Dispose(false);
  }

  /** Must be called to relase any memory or other resource bound to this object. */
  public void Dispose() {
    Dispose(true);
    // The native object has already been released, so finalization would have nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops two callers from both passing the zero-handle check and deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete call, so a repeated Dispose can never reach it again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CImfSegment(swigCPtr);
        }
        // Also reset for non-owning wrappers, so later calls pass a zero handle instead of a
        // pointer this wrapper no longer tracks.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw handle, but wraps the result with this object so the wrapper stays alive
    // while the interface pointer is in use.
    return new HandleRef(this, ModulePINVOKE.CImfSegment_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  // Automatic casting is not currently supported.
  // This code is here as a placeholder and in case automatic casting support is added in the future.
/**
 * Attempt to upcast a generic object to CImfSegment.
 * This operation adds a reference to the object. The upcast or be used as a local variable(s) and/or member field(s).
 * If you wish to store it then it should be copied to a new instance of the derived {dibObject}.
 */
  public static void AutoUpcast(ref CImfSegment dibObject) {
  }

// Manual Casting
/**
 * Attempt to upcast a generic object to CImfSegment.
 * This operation adds a reference to the object. The upcast or be used as a local variable(s) and/or member field(s).
 * If you wish to store it then it should be copied to a new instance of the derived {dibObject}.
 */
  public static CImfSegment Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      // Taken before the new wrapper is created with ownership, so the new wrapper holds its own
      // reference independent of dibObject.
      dibObject.Acquire();
      CImfSegment ret = new CImfSegment(dibObject.GetInterfaceCPtr().Handle, true);
      // Has no effect because the method body is empty.
      AutoUpcast(ref ret);
      return ret;
    }
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /**
   * Creates an uninitialized segment.
   */
  public CImfSegment() : this(ModulePINVOKE.new_CImfSegment(), true) {
    // Rethrows a failure recorded by the native constructor.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the UUID of the segment.
    */
  public Guid GetIdentifier() {
    Guid ret = new Guid(ModulePINVOKE.CImfSegment_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the UUID of the segment.
    */
  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CImfSegment_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the annotation of the segment.
    */
  public CString GetAnnotation() {
    IntPtr cPtr = ModulePINVOKE.CImfSegment_GetAnnotation(swigCPtr);
    // The caller owns the returned string and should dispose it. A zero pointer yields null
    // instead of a wrapper.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the annotation of the segment.
    */
  public void SetAnnotation(string value) {
    ModulePINVOKE.CImfSegment_SetAnnotation(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the number of items in the sequence collection.
    */
  public int GetSequenceCount() {
    int ret = ModulePINVOKE.CImfSegment_GetSequenceCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Indexed access to sequence collection.
    */
  public CImfSequence GetSequence(int index) {
    IntPtr cPtr = ModulePINVOKE.CImfSegment_GetSequence(swigCPtr, index);
    // Each call returns a new owning wrapper, so two calls for the same index give separate
    // objects that each need disposing. A zero pointer yields null.
    CImfSequence ret = (cPtr == IntPtr.Zero) ? null : new CImfSequence(cPtr, true);
    CImfSequence.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Get an iterator to the sequence collection.
    */
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t GetSequences() {
    IntPtr cPtr = ModulePINVOKE.CImfSegment_GetSequences(swigCPtr);
    // The enumerator is wrapped without ownership, so disposing it never deletes the native
    // enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfSequence_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Add sequence to collection.
    */
  public Result AddSequence(CImfSequence item) {
    // A null item is passed as a zero handle, and the native outcome comes back in the Result.
    Result ret = new Result(ModulePINVOKE.CImfSegment_AddSequence(swigCPtr, CImfSequence.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Write the segment to XML.
    */
  public Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfSegment_Write(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Read a segment from XML.
    */
  public Result Read(CXmlElement node) {
    Result ret = new Result(ModulePINVOKE.CImfSegment_Read(swigCPtr, CXmlElement.getCPtr(node)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CImfSegment_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CImfSegment_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CImfSegment_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CImfSegment_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Acquire a reference to this object - necessary for proper memory management.
    */
  public void Acquire() {
    ModulePINVOKE.CImfSegment_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Release a reference to this object - necessary for proper memory management.
    */
  public void Release() {
    ModulePINVOKE.CImfSegment_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Get reference count for the object - should not be used!
    */
  public int GetReferences() {
    int ret = ModulePINVOKE.CImfSegment_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
