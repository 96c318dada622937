/*
 * Wraps a native color volume transform object in a managed class. Every public method forwards
 * the stored native pointer to a matching ModulePINVOKE entry point, then rethrows any exception
 * the native side left pending. Each instance holds one HandleRef and an ownership flag. Dispose,
 * or the finalizer when Dispose is never called, invokes the native delete only while that flag is
 * set, then zeroes the pointer. Upcast builds a new owning wrapper from any CObject's interface
 * pointer, and Acquire, Release and GetReferences reach the native reference count.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implementation of class CColorVolumeTransform.
/// </summary>
public class CColorVolumeTransform : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; the HandleRef keeps the wrapper reachable while a
  /// native call that receives it runs. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must call the native delete; protected so a derived wrapper's Dispose
  /// can clear it before this class's Dispose runs.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer as is; cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  public CColorVolumeTransform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass into native calls; a null wrapper maps to a zero handle instead of
  /// throwing.
  /// </summary>
  public static HandleRef getCPtr(CColorVolumeTransform obj) {
    if(obj != null) {
      return obj.swigCPtr;
    }
    else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~CColorVolumeTransform() {
    // Runs only when Dispose was never called, because Dispose suppresses finalization; false
    // tells the overrides the call comes from the finalizer.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Prevents the finalizer from running a second Dispose after this explicit one.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serialises Dispose calls made on the same instance from different threads.
    lock(this) {
      // A zero handle marks an already disposed wrapper, so repeated calls do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so no later call can delete the same pointer twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CColorVolumeTransform(swigCPtr);
        }
        // Zeroed even for non-owning wrappers, so any later call passes a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for this object's CObject interface pointer; Upcast reads it from its
    // source object.
    return new HandleRef(this, ModulePINVOKE.CColorVolumeTransform_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty, so the wrapper passed in comes back unchanged.
  /// </summary>
  public static void AutoUpcast(ref CColorVolumeTransform dibObject) {}
  public static CColorVolumeTransform Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // The source is acquired first, and its interface pointer is then wrapped with ownership set,
    // so the new wrapper's Dispose will call the native delete on it.
    dibObject.Acquire();

    CColorVolumeTransform derived = new CColorVolumeTransform(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  /// <summary>
  /// Builds a new object on every read.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a native object and owns it.
  /// </summary>
  public CColorVolumeTransform() : this(ModulePINVOKE.new_CColorVolumeTransform(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetApplicationIdentifier() {
    byte ret = ModulePINVOKE.CColorVolumeTransform_GetApplicationIdentifier(swigCPtr);
    // Every native call uses this pattern: the call returns normally, any native exception is
    // recorded, and it is checked and rethrown here before the result reaches the caller.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetApplicationVersion() {
    byte ret = ModulePINVOKE.CColorVolumeTransform_GetApplicationVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetApplicationVersion(byte value) {
    ModulePINVOKE.CColorVolumeTransform_SetApplicationVersion(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CColorVolumeTransform_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    ModulePINVOKE.CColorVolumeTransform_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    ModulePINVOKE.CColorVolumeTransform_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetProperties(CProperties properties) {
    ModulePINVOKE.CColorVolumeTransform_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CColorVolumeTransform_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CColorVolumeTransform_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CColorVolumeTransform_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CColorVolumeTransform_ToString(swigCPtr);
    // A zero pointer gives null; otherwise the new CString owns the string. It is built before the
    // exception check, so when an exception is pending it is simply not returned.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native reference count; Upcast calls Acquire on
  /// its source.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CColorVolumeTransform_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CColorVolumeTransform_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CColorVolumeTransform_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
