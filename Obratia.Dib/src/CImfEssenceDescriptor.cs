using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
    
/// <summary>
/// Managed wrapper around one native essence descriptor. Every native call is followed by a check
/// of the pending-exception slot, so a native failure surfaces as a managed exception only after
/// the call returns.
/// </summary>
public class CImfEssenceDescriptor : CObject, IDisposable {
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

  /** \internal CImfEssenceDescriptor(IntPtr cPtr, bool cMemoryOwn) */
  public CImfEssenceDescriptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /** \internal getCPtr(CImfEssenceDescriptor obj) */
  public static HandleRef getCPtr(CImfEssenceDescriptor obj) {
    // A null wrapper becomes a zero handle, which the native side receives in place of a missing
    // argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CImfEssenceDescriptor() {
    // Finalizer path. It runs the same release as Dispose, so an owning wrapper that was never
    // disposed still deletes its native object, only later and on the finalizer thread.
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
          ModulePINVOKE.delete_CImfEssenceDescriptor(swigCPtr);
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
    return new HandleRef(this, ModulePINVOKE.CImfEssenceDescriptor_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  // Automatic casting is not currently supported.
  // This code is here as a placeholder and in case automatic casting support is added in the future.
/**
 * Attempt to upcast a generic object to CImfEssenceDescriptor.
 * This operation adds a reference to the object. The upcast or be used as a local variable(s) and/or member field(s).
 * If you wish to store it then it should be copied to a new instance of the derived {dibObject}.
 */
  public static void AutoUpcast(ref CImfEssenceDescriptor dibObject) {
  }

// Manual Casting
/**
 * Attempt to upcast a generic object to CImfEssenceDescriptor.
 * This operation adds a reference to the object. The upcast or be used as a local variable(s) and/or member field(s).
 * If you wish to store it then it should be copied to a new instance of the derived {dibObject}.
 */
  public static CImfEssenceDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    } else {
      // Taken before the new wrapper is created with ownership, so the new wrapper holds its own
      // reference independent of dibObject.
      dibObject.Acquire();
      CImfEssenceDescriptor ret = new CImfEssenceDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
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
    * Create an uninitialized descriptor.
    */
  public CImfEssenceDescriptor() : this(ModulePINVOKE.new_CImfEssenceDescriptor(), true) {
    // Rethrows a failure recorded by the native constructor.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the UUID of the descriptor.
    */
  public Guid GetIdentifier() {
    // The returned native identifier is wrapped with ownership, so the Guid wrapper is responsible
    // for deleting it.
    Guid ret = new Guid(ModulePINVOKE.CImfEssenceDescriptor_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the UUID of the descriptor.
    */
  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CImfEssenceDescriptor_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Gets the file descriptor metadata group.
    */
  public SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup GetDescriptor() {
    IntPtr cPtr = ModulePINVOKE.CImfEssenceDescriptor_GetDescriptor(swigCPtr);
    // Wrapped without ownership, so disposing the returned group never deletes the native group. A
    // zero pointer yields null.
    SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Sets the file descriptor metadata group.
    */
  public void SetDescriptor(SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup group) {
    ModulePINVOKE.CImfEssenceDescriptor_SetDescriptor__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CImfMetadataGroup.getCPtr(group));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Sets the file descriptor metadata set and subdescriptors.
    */
  public Result SetDescriptor(SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor descriptor, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t subdescriptors) {
    // The descriptor and the subdescriptor list are set in one call. The outcome comes back as a
    // Result, and it becomes an exception only if the native side records one.
    Result ret = new Result(ModulePINVOKE.CImfEssenceDescriptor_SetDescriptor__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor.getCPtr(descriptor), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t.getCPtr(subdescriptors)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * Reads metadata from the file-format specific element representation.
 */
  public Result Read(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfEssenceDescriptor_Read(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * Writes metadata to the file-format specific element representation.
 */
  public Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfEssenceDescriptor_Write(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CImfEssenceDescriptor_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CImfEssenceDescriptor_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CImfEssenceDescriptor_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CImfEssenceDescriptor_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    * Acquire a reference to this object - necessary for proper memory management.
    */
  public void Acquire() {
    ModulePINVOKE.CImfEssenceDescriptor_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Release a reference to this object - necessary for proper memory management.
    */
  public void Release() {
    ModulePINVOKE.CImfEssenceDescriptor_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
    * Get reference count for the object - should not be used!
    */
  public int GetReferences() {
    int ret = ModulePINVOKE.CImfEssenceDescriptor_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
