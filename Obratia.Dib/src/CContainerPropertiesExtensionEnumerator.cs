/*
 * Wraps a native cursor over container properties extensions and exposes it through both
 * IEnumerator and IEnumerable. Both GetEnumerator methods return the same instance, so every
 * enumeration drives this one native cursor. Each read of Current or GetCurrent builds a fresh
 * owned wrapper and passes it through CContainerPropertiesExtension.AutoUpcast. Unlike the other
 * wrappers here, it has no wrapper base class, so it keeps its own ownership flag and finaliser.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Obratia.Dib
{

public class CContainerPropertiesExtensionEnumerator : CObject, IEnumerator<CContainerPropertiesExtension>, IEnumerable<CContainerPropertiesExtension> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Declared here because this class has no wrapper base to inherit the flag from.
  /// </summary>
  protected bool swigCMemOwn;

  public CContainerPropertiesExtensionEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainerPropertiesExtensionEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finaliser path calls Dispose(false), which still deletes the native object if this wrapper
  /// owns it.
  /// </summary>
  ~CContainerPropertiesExtensionEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finaliser is not needed, since the handle is already zeroed.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// There is no base Dispose to chain to, so clearing the handle ends the cleanup.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainerPropertiesExtensionEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject implementation hidden from the editor. It returns the native pointer adjusted
  /// for the CObject interface, which Upcast methods wrap.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CContainerPropertiesExtensionEnumerator_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Each access calls GetCurrent, so reading Current twice gives two distinct owned wrappers over
  /// the same item.
  /// </summary>
  object System.Collections.IEnumerator.Current {
    get {
      return this.GetCurrent();
    }
  }

  public CContainerPropertiesExtension Current {
    get {
      return this.GetCurrent();
    }
  }

  /// <summary>
  /// Returns this rather than a new cursor, and no Reset is done. Because IEnumerator&lt;T&gt; is
  /// IDisposable, a foreach disposes this object when it finishes.
  /// </summary>
  System.Collections.IEnumerator IEnumerable.GetEnumerator() {
    return this;
  }

  public IEnumerator<CContainerPropertiesExtension> GetEnumerator() {
    return this;
  }

  public virtual void Reset() {
    ModulePINVOKE.CContainerPropertiesExtensionEnumerator_Reset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool MoveNext() {
    bool ret = ModulePINVOKE.CContainerPropertiesExtensionEnumerator_MoveNext(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer. Otherwise the owned wrapper may come back as a
  /// CMxfContainerProperties via AutoUpcast.
  /// </summary>
  public virtual CContainerPropertiesExtension GetCurrent() {
    IntPtr cPtr = ModulePINVOKE.CContainerPropertiesExtensionEnumerator_GetCurrent__SWIG_0(swigCPtr);
    var result =  (cPtr == IntPtr.Zero) ? null : new CContainerPropertiesExtension(cPtr, true);
    CContainerPropertiesExtension.AutoUpcast( ref result );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Variant that returns the native Result and gives the item through an out parameter. It uses
  /// the same zeroed 8-byte slot that is freed in finally as OpenStream does.
  /// </summary>
  public virtual Result GetCurrent(out CContainerPropertiesExtension item) {
    IntPtr swig_ptrTo_item = System.Runtime.InteropServices.Marshal.AllocHGlobal( 8);
    HandleRef swig_ptrTo_item_ptr = new HandleRef( null, swig_ptrTo_item );
    System.Runtime.InteropServices.Marshal.WriteIntPtr( swig_ptrTo_item, IntPtr.Zero );
    Result ret;
    try
    {
      ret = new Result(ModulePINVOKE.CContainerPropertiesExtensionEnumerator_GetCurrent__SWIG_1(swigCPtr, swig_ptrTo_item_ptr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    finally
    {
      // Read in finally so the slot is freed and item is assigned even when the native call
      // throws.
      IntPtr item_ptr = System.Runtime.InteropServices.Marshal.ReadIntPtr( swig_ptrTo_item);
      System.Runtime.InteropServices.Marshal.FreeHGlobal( swig_ptrTo_item);
      if (item_ptr == IntPtr.Zero)
      {
        item = null;
      }
      else
      {
        item = new CContainerPropertiesExtension(item_ptr, true);
        CContainerPropertiesExtension.AutoUpcast( ref item );
      }
    }
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContainerPropertiesExtensionEnumerator_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainerPropertiesExtensionEnumerator_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared as a new virtual method rather than an override, so calls made through an object
  /// reference reach Object.GetHashCode instead of this one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContainerPropertiesExtensionEnumerator_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also a new method rather than an override: it returns CString, and Object.ToString stays in
  /// effect through object references.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContainerPropertiesExtensionEnumerator_ToString(swigCPtr);
    var result =  (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast( ref result );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Forwarded to the native object. Upcast methods call Acquire before wrapping a pointer with
  /// ownership.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CContainerPropertiesExtensionEnumerator_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContainerPropertiesExtensionEnumerator_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CContainerPropertiesExtensionEnumerator_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
