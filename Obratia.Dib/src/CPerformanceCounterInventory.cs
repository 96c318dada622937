/*
 * Exposes a static registry of performance-counter factories held in native code. CreateInstance
 * builds a counter from a numeric type code, GetFactory and GetFactories look up registered
 * factories, and RemoveFactory and RestrictAccess pass a factory or a CFourList to it. Calls that
 * create objects wrap the result as owned, while lookups are wrapped without ownership, so
 * disposing a looked-up factory makes no native call. Each call rethrows any error native code
 * left pending in SWIGPendingException. The instance members share the handle, lock and ownership
 * pattern of the other wrappers.
 */
namespace Obratia.Dib {
public class CPerformanceCounterInventory : CObject, System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; it decides what Dispose does once the handle is still non-zero.
  /// </summary>
  protected bool swigCMemOwn;

  public CPerformanceCounterInventory(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CPerformanceCounterInventory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPerformanceCounterInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounterInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle);
    return new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passes the type code to native code unchecked. The result is null when no pointer comes back;
  /// otherwise it is an owning counter wrapper that the caller must dispose.
  /// </summary>
  public static CPerformanceCounter CreateInstance(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounterInventory_CreateInstance(type);
    CPerformanceCounter ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPerformanceCounter(cPtr, true);
    CPerformanceCounter.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an opaque wrapper over the native factory list, or null. It is built with the
  /// ownership argument false, and no member here reads it.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t GetFactories() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounterInventory_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CPerformanceCounter_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up one factory by type code and returns null when none comes back. The wrapper is built
  /// without ownership, so its Dispose only clears the handle and leaves the registry's factory to
  /// native code.
  /// </summary>
  public static CPerformanceCounterComponentFactory GetFactory(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounterInventory_GetFactory(type);
    CPerformanceCounterComponentFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new CPerformanceCounterComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the list to native code unchanged; this wrapper keeps no copy of it.
  /// </summary>
  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CPerformanceCounterInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the factory's pointer, or a zero handle when the factory is null via getCPtr. The
  /// managed wrapper is not disposed here, so it still holds its pointer afterwards.
  /// </summary>
  public static void RemoveFactory(CPerformanceCounterComponentFactory factory) {
    ModulePINVOKE.CPerformanceCounterInventory_RemoveFactory(CPerformanceCounterComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native type code of this inventory object, in the same way as the counter and
  /// factory wrappers.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CPerformanceCounterInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CPerformanceCounterInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CPerformanceCounterInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CPerformanceCounterInventory_ToString(swigCPtr);
    global::Obratia.Dib.CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::Obratia.Dib.CString(cPtr, true);
    global::Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native object and leave the handle and the
  /// ownership flag unchanged.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CPerformanceCounterInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CPerformanceCounterInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CPerformanceCounterInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
