/*
 * Wraps a native video fan-in analyzer inventory, through static calls and through an instance
 * that holds a native pointer. Every wrapper method forwards its arguments to a matching
 * ModulePINVOKE entry point. After the call returns, it rethrows any exception the native side
 * left pending. The static members create analyzers, list, look up and remove factories, and
 * restrict access. The instance members read the type, hash, text and reference count through the
 * wrapped pointer, and Dispose clears that pointer.
 */
namespace Obratia.Dib
{
  using System;
  using System.Runtime.InteropServices;

  public class CVideoFanInAnalyzerInventory : CObject, IDisposable {
    /// <summary>
    /// Native pointer, paired with this wrapper so the wrapper stays reachable for the length of
    /// each native call; it becomes zero once disposed.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper is marked as owning the native object; Dispose checks it before it
    /// clears the handle.
    /// </summary>
    protected bool swigCMemOwn;

    public CVideoFanInAnalyzerInventory(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CVideoFanInAnalyzerInventory obj) {
      // A null wrapper maps to a zero handle, so callers can pass null straight to native entry
      // points.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~CVideoFanInAnalyzerInventory() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs under a lock on this object, so the finalizer and an explicit Dispose cannot
    /// interleave. If ownership is set, it clears the flag and throws MethodAccessException before
    /// the handle is zeroed. A second call then finds ownership false and only zeroes the handle.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr() {
      // Passes the raw handle rather than the HandleRef, and pairs the returned interface pointer
      // with this wrapper.
      return new HandleRef(this, ModulePINVOKE.CVideoFanInAnalyzerInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    public static CVideoFanInAnalyzer CreateInstance(uint type) {
      IntPtr cPtr = ModulePINVOKE.CVideoFanInAnalyzerInventory_CreateInstance(type);
      // The new analyzer wrapper is marked as owning its native object; a zero pointer from the
      // native side gives null.
      CVideoFanInAnalyzer ret = (cPtr == IntPtr.Zero) ? null : new CVideoFanInAnalyzer(cPtr, true);
      // ret is passed by reference, so AutoUpcast can replace it before it is returned.
      CVideoFanInAnalyzer.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t GetFactories() {
      IntPtr cPtr = ModulePINVOKE.CVideoFanInAnalyzerInventory_GetFactories();
      // The list wrapper is created with ownership false, so it is not marked as responsible for
      // the native list's lifetime.
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoFanInAnalyzer_t_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static CVideoFanInAnalyzerComponentFactory GetFactory(uint type) {
      IntPtr cPtr = ModulePINVOKE.CVideoFanInAnalyzerInventory_GetFactory(type);
      // A zero pointer, meaning no factory for that type, gives null; a found factory is wrapped
      // without ownership.
      CVideoFanInAnalyzerComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CVideoFanInAnalyzerComponentFactory(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static void RestrictAccess(CFourList accessList) {
      // A null list reaches the native side as a zero handle, through getCPtr.
      ModulePINVOKE.CVideoFanInAnalyzerInventory_RestrictAccess(CFourList.getCPtr(accessList));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public static void RemoveFactory(CVideoFanInAnalyzerComponentFactory factory) {
      ModulePINVOKE.CVideoFanInAnalyzerInventory_RemoveFactory(CVideoFanInAnalyzerComponentFactory.getCPtr(factory));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public uint GetCObjectType() {
      uint ret = ModulePINVOKE.CVideoFanInAnalyzerInventory_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool IsType(uint type) {
      bool ret = ModulePINVOKE.CVideoFanInAnalyzerInventory_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual int GetHashCode() {
      int ret = ModulePINVOKE.CVideoFanInAnalyzerInventory_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual CString ToString() {
      IntPtr cPtr = ModulePINVOKE.CVideoFanInAnalyzerInventory_ToString(swigCPtr);
      CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Acquire, Release and GetReferences work on the native reference count; Dispose here never
    /// calls Release, it only drops the handle.
    /// </summary>
    public void Acquire() {
      ModulePINVOKE.CVideoFanInAnalyzerInventory_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Release() {
      ModulePINVOKE.CVideoFanInAnalyzerInventory_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReferences() {
      int ret = ModulePINVOKE.CVideoFanInAnalyzerInventory_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
