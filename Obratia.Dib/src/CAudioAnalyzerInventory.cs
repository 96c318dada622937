/*
 * Gives static access to the native registry of audio analyzer factories. CreateInstance builds an
 * analyzer of a given type, GetFactory and GetFactories look factories up, and RestrictAccess and
 * RemoveFactory change what the registry offers. Analyzers from CreateInstance come back as owning
 * wrappers, while factories and the factory list come back with ownership false. The instance
 * members are the same CObject members as in the factory class, including a Dispose that throws
 * when the wrapper owns its pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CAudioAnalyzerInventory : CObject, System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CAudioAnalyzerInventory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CAudioAnalyzerInventory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CAudioAnalyzerInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Owning wrappers cannot delete from managed code: the flag is cleared and MethodAccessException
  /// is thrown, and the handle stays set until a later Dispose clears it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new global::System.MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CAudioAnalyzerInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Returns null when native code returns a zero pointer. Otherwise the caller owns the new
  /// CAudioAnalyzer, and disposing it calls the native analyzer delete.
  /// </summary>
  public static CAudioAnalyzer CreateInstance(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioAnalyzerInventory_CreateInstance(type);
    CAudioAnalyzer ret = (cPtr == IntPtr.Zero) ? null : new CAudioAnalyzer(cPtr, true);
    CAudioAnalyzer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list is wrapped with ownership false, so the native registry keeps the list.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t GetFactories() {
    IntPtr cPtr = ModulePINVOKE.CAudioAnalyzerInventory_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioAnalyzer_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The factory is wrapped with ownership false, which keeps its Dispose on the branch that only
  /// clears the handle rather than the one that throws.
  /// </summary>
  public static CAudioAnalyzerComponentFactory GetFactory(uint type) {
    IntPtr cPtr = ModulePINVOKE.CAudioAnalyzerInventory_GetFactory(type);
    CAudioAnalyzerComponentFactory ret = (cPtr == IntPtr.Zero) ? null : new CAudioAnalyzerComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// accessList is passed as its native pointer, and a null list becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CAudioAnalyzerInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the factory's own native pointer, so a wrapper obtained from GetFactory can be passed
  /// here.
  /// </summary>
  public static void RemoveFactory(CAudioAnalyzerComponentFactory factory) {
    ModulePINVOKE.CAudioAnalyzerInventory_RemoveFactory(CAudioAnalyzerComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CAudioAnalyzerInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioAnalyzerInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CAudioAnalyzerInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CAudioAnalyzerInventory_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CAudioAnalyzerInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CAudioAnalyzerInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CAudioAnalyzerInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
