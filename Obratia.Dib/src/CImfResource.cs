using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
    
/// <summary>
/// Managed wrapper around one native track resource that holds identity, annotation, edit rate and
/// timing values. Timing setters report their outcome as a Result, while identity and annotation
/// setters return nothing.
/// </summary>
public class CImfResource : CObject, IDisposable {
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

  /** \internal CImfResource(IntPtr cPtr, bool cMemoryOwn) */
  public CImfResource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /** \internal getCPtr(CImfResource obj) */
  public static HandleRef getCPtr(CImfResource obj) {
    // A null wrapper becomes a zero handle, which the native side receives in place of a missing
    // argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CImfResource() {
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
          ModulePINVOKE.delete_CImfResource(swigCPtr);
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
    return new HandleRef(this, ModulePINVOKE.CImfResource_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  // Automatic casting is not currently supported.
  // This code is here as a placeholder and in case automatic casting support is added in the future.
/**
 * Attempt to upcast a generic object to CImfResource.
 * This operation adds a reference to the object. The upcast or be used as a local variable(s) and/or member field(s).
 * If you wish to store it then it should be copied to a new instance of the derived {dibObject}.
 */
  public static void AutoUpcast(ref CImfResource dibObject) {
  }

// Manual Casting
/**
 * Attempt to upcast a generic object to CImfResource.
 * This operation adds a reference to the object. The upcast or be used as a local variable(s) and/or member field(s).
 * If you wish to store it then it should be copied to a new instance of the derived {dibObject}.
 */
  public static CImfResource Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      // Taken before the new wrapper is created with ownership, so the new wrapper holds its own
      // reference independent of dibObject.
      dibObject.Acquire();
      CImfResource ret = new CImfResource(dibObject.GetInterfaceCPtr().Handle, true);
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
   * Creates a resource of the given type.
   * \param type The type can be image, audio or data.
   */
  public CImfResource(uint type) : this(ModulePINVOKE.new_CImfResource(type), true) {
    // The type value goes to the native constructor unchanged, and any failure it records is
    // rethrown here.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the UUID of the resource.
    */
  public Guid GetIdentifier() {
    // The returned native identifier is wrapped with ownership, so the Guid wrapper is responsible
    // for deleting it.
    Guid ret = new Guid(ModulePINVOKE.CImfResource_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the UUID of the resource.
    */
  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CImfResource_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the annotation of the resource.
    */
  public CString GetAnnotation() {
    IntPtr cPtr = ModulePINVOKE.CImfResource_GetAnnotation(swigCPtr);
    // The caller owns the returned string and should dispose it. A zero pointer yields null
    // instead of a wrapper.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the annotation of the resource.
    */
  public void SetAnnotation(string value) {
    ModulePINVOKE.CImfResource_SetAnnotation__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Sets the annotation of the resource.
    */
  public void SetAnnotation(CString value) {
    ModulePINVOKE.CImfResource_SetAnnotation__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the edit rate of the resource.
    */
  public Obratia.Dib.Rational32 GetEditRate(Obratia.Dib.Rational32 value) {
    // The argument is handed to the native call, and the result is a new owning wrapper distinct
    // from value. Dispose the result separately.
    Obratia.Dib.Rational32 ret = new Obratia.Dib.Rational32(ModulePINVOKE.CImfResource_GetEditRate(swigCPtr, Obratia.Dib.Rational32.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the edit rate of the resource.
    */
  public void SetEditRate(Obratia.Dib.Rational32 value) {
    ModulePINVOKE.CImfResource_SetEditRate(swigCPtr, Obratia.Dib.Rational32.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the intrinsic duration of the resource.
    */
  public long GetIntrinsicDuration() {
    long ret = ModulePINVOKE.CImfResource_GetIntrinsicDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the intrinsic duration of the resource.
    */
  public Result SetIntrinsicDuration(long value) {
    // Each timing value is set through its own call with its own Result. Nothing here checks
    // intrinsic duration, entry point and source duration against each other, so check every
    // Result.
    Result ret = new Result(ModulePINVOKE.CImfResource_SetIntrinsicDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Gets the entry point of the resource.
    */
  public long GetEntryPoint() {
    long ret = ModulePINVOKE.CImfResource_GetEntryPoint(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the entry point of the resource.
    */
  public Result SetEntryPoint(long value) {
    Result ret = new Result(ModulePINVOKE.CImfResource_SetEntryPoint(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Gets the source duration of the resource.
    */
  public long GetSourceDuration() {
    long ret = ModulePINVOKE.CImfResource_GetSourceDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the source duration of the resource.
    */
  public Result SetSourceDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CImfResource_SetSourceDuration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Gets the repeat count of the resource.
    */
  public int GetRepeatCount() {
    int ret = ModulePINVOKE.CImfResource_GetRepeatCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the repeat count of the resource.
    */
  public Result SetRepeatCount(int value) {
    // The repeat count is a 32-bit int, while the durations and entry point are 64-bit longs.
    Result ret = new Result(ModulePINVOKE.CImfResource_SetRepeatCount(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * Reads resource instance metadata from the file-format specific element representation.
 */
  public virtual Result Read(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfResource_Read(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * Writes resource instance metadata to the file-format specific element representation.
 */
  public virtual Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfResource_Write(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CImfResource_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CImfResource_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CImfResource_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CImfResource_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Acquire a reference to this object - necessary for proper memory management.
    */
  public void Acquire() {
    ModulePINVOKE.CImfResource_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Release a reference to this object - necessary for proper memory management.
    */
  public void Release() {
    ModulePINVOKE.CImfResource_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Get reference count for the object - should not be used!
    */
  public int GetReferences() {
    int ret = ModulePINVOKE.CImfResource_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
