/*
 * Wraps a native stack-trace object in a managed class that holds a HandleRef to the native
 * pointer and a flag saying whether it owns that pointer. The two public constructors create the
 * native object and take ownership. The (IntPtr, bool) constructor and Upcast wrap an object that
 * already exists. Each forwarding method passes the handle to a ModulePINVOKE entry point, then
 * checks SWIGPendingException and rethrows any exception the native side recorded. Dispose or the
 * finalizer deletes the native object only if this wrapper owns it, and then zeroes the handle.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CStackTrace : CObject, IDisposable {
  /// <summary>
  /// Holds the native pointer. The HandleRef keeps this wrapper reachable while a native call that
  /// receives it is running. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose. It is cleared before the
  /// delete call, so a later Dispose cannot delete the object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  public CStackTrace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStackTrace obj) {
    // A null wrapper maps to a zero handle, so native entry points receive a null pointer instead
    // of the managed call throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStackTrace() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer is skipped, because the native object has already
    // been handled.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make a second Dispose, or a finalizer that runs after
    // Dispose, do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStackTrace(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own it, so it stops pointing at an
        // object it never deleted.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Returns the native object's CObject interface pointer. Upcast uses this pointer to rewrap an
    // object as another wrapper type.
    return new HandleRef(this, ModulePINVOKE.CStackTrace_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CStackTrace dibObject) {
  }

  public static CStackTrace Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Takes an extra reference before wrapping, because the new wrapper owns its pointer and
    // deletes it on Dispose independently of dibObject.
    dibObject.Acquire();
    CStackTrace result = new CStackTrace(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
            get {
                return Module.DebugProperties.Create(this);
            }
        }
  /// <summary>
  /// Passes skipFrames to the native constructor, and the new wrapper owns the native object it
  /// returns.
  /// </summary>
  public CStackTrace(int skipFrames) : this(ModulePINVOKE.new_CStackTrace__SWIG_0(skipFrames), true) {
          // Checking after the native call makes an error recorded during construction surface
          // here as a managed exception.
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CStackTrace() : this(ModulePINVOKE.new_CStackTrace__SWIG_1(), true) {
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString Symbolicate() {
          IntPtr cPtr = ModulePINVOKE.CStackTrace_Symbolicate(swigCPtr);
          // A zero pointer gives null. Otherwise the CString owns the native string it wraps, and
          // it is built before the pending-exception check.
          CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
          CString.AutoUpcast(ref ret);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

  public uint GetCObjectType() {
          uint ret = ModulePINVOKE.CStackTrace_GetCObjectType(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

    /// <summary>Returns true if this object is, or is derived from, the type specified.
            /// <para>You can use this method to test the actual type of a CObject.
        public virtual bool IsType(uint type) {
          bool ret = ModulePINVOKE.CStackTrace_IsType(swigCPtr, type);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

    /// <summary>Returns a unique hashcode for this object.
            /// <para>The returned value represents information similar to the @ C # GetHashCode method of the .NET System.Object and Java's Object.
        public virtual int GetHashCode() {
          int ret = ModulePINVOKE.CStackTrace_GetHashCode(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

    /// <summary>Returns a string representation.
            /// <para>The returned string represents the object and can include debugging information.
        public virtual CString ToString() {
          IntPtr cPtr = ModulePINVOKE.CStackTrace_ToString(swigCPtr);
          CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
          CString.AutoUpcast(ref ret);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

    /// <summary>Acquire a strong reference on this object.
        public void Acquire() {
          ModulePINVOKE.CStackTrace_Acquire(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>Release a strong reference count from this object.
        public void Release() {
          ModulePINVOKE.CStackTrace_Release(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
          int ret = ModulePINVOKE.CStackTrace_GetReferences(swigCPtr);
          if(ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
          return ret;
  }

}

}
