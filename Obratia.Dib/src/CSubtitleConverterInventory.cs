/*
 * Exposes a native subtitle-converter registry to managed code. Static calls create converters by
 * numeric type, look up, list or remove factories and restrict access with a list, while instance
 * calls forward to the native object behind swigCPtr. Every call goes through ModulePINVOKE and
 * then checks the pending-exception slot, rethrowing whatever the native side recorded, so
 * failures surface only after the native call has returned. Returned pointers are wrapped with
 * ownership chosen per method: converters and strings are owned by their new wrappers, factory
 * objects and the factory list are not.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CSubtitleConverterInventory : CObject, IDisposable {
  /// <summary>
  /// Native address paired with this wrapper, which the runtime keeps alive for the length of each
  /// native call that receives it. Dispose replaces it with a zero handle, and instance calls made
  /// after that pass the zero handle on.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for the native object; Dispose reads it and clears it.
  /// </summary>
  protected bool swigCMemOwn;

  public CSubtitleConverterInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, so callers can pass null straight into a native call.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CSubtitleConverterInventory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSubtitleConverterInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on this object keeps Dispose and the finalizer from both acting on the handle at
  /// once. When this wrapper owns the native object, the flag is cleared and an exception is thrown
  /// before the handle is zeroed. A second call then finds the flag false and only zeroes the
  /// handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this object's address as seen through its CObject interface,
    // passing the raw address rather than the HandleRef.
    System.Runtime.InteropServices.HandleRef ret = new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CSubtitleConverterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  public static CSubtitleConverter CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterInventory_CreateInstance(type);
    // A zero pointer gives null. Otherwise the new wrapper owns the converter, and AutoUpcast
    // receives it by reference and can replace it, so the caller may get a different object than
    // the one built here.
    CSubtitleConverter ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverter(cPtr, true);
    CSubtitleConverter.AutoUpcast(ref ret);
    // The check comes after wrapping, so the converter wrapper already exists when a native error
    // is rethrown.
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterInventory_GetFactories();
    // Built with ownership false, so the wrapper is not responsible for the native factory list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CSubtitleConverter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public static CSubtitleConverterComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterInventory_GetFactory(type);
    // A zero pointer gives null; a factory that is found is wrapped without ownership.
    CSubtitleConverterComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleConverterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public static void RestrictAccess(CFourList accessList) {
    // A null list reaches the native side as a zero handle through getCPtr.
    ModulePINVOKE.CSubtitleConverterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public static void RemoveFactory(CSubtitleConverterComponentFactory factory) {
    // A null factory is passed as a zero handle.
    ModulePINVOKE.CSubtitleConverterInventory_RemoveFactory(CSubtitleConverterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public uint GetCObjectType() {
    // Instance queries pass swigCPtr, so after Dispose they reach the native side with a zero
    // handle.
    uint ret = ModulePINVOKE.CSubtitleConverterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleConverterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSubtitleConverterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSubtitleConverterInventory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on a native reference count that is separate from
  /// swigCMemOwn; Dispose does not call Release.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSubtitleConverterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public void Release() {
    ModulePINVOKE.CSubtitleConverterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSubtitleConverterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) {
      throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }
}
}
