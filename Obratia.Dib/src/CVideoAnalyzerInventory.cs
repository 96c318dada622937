/*
 * Gives static access to a native set of video analyzer factories: create an analyzer from a
 * numeric type, fetch one factory or the whole list, restrict access with a CFourList, or remove a
 * factory. Analyzers from CreateInstance own their native object, while factories and the factory
 * list come back as non-owning wrappers. An inventory instance also acts as a CObject, forwarding
 * type, hash, text and reference counting calls. Its disposal follows the factory class's rule: an
 * owning wrapper throws MethodAccessException.
 */
namespace Obratia.Dib {

public class CVideoAnalyzerInventory : CObject, global::System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CVideoAnalyzerInventory(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CVideoAnalyzerInventory obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
  ~CVideoAnalyzerInventory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// For an owning wrapper this clears the flag and throws MethodAccessException, leaving the
  /// handle non-zero. For a non-owning one it only zeroes the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new global::System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from IntelliSense. Asks native code for this inventory's CObject interface pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVideoAnalyzerInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Returns null when native code yields no analyzer for type. Otherwise it returns an owning
  /// CVideoAnalyzer, whose Dispose calls delete_CVideoAnalyzer.
  /// </summary>
  public static CVideoAnalyzer CreateInstance(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoAnalyzerInventory_CreateInstance(type);
    CVideoAnalyzer ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoAnalyzer(cPtr, true);
    CVideoAnalyzer.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list wrapper is made with ownership false, so it is not deleted through the returned
  /// object.
  /// </summary>
  public static SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t GetFactories() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoAnalyzerInventory_GetFactories();
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CVideoAnalyzer_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CVideoAnalyzerComponentFactory GetFactory(uint type) {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoAnalyzerInventory_GetFactory(type);
    // Returns a non-owning wrapper, so disposing the factory only zeroes its pointer and never
    // reaches the throwing branch of Dispose. It is null when native code returns no factory for
    // type.
    CVideoAnalyzerComponentFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVideoAnalyzerComponentFactory(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// accessList goes to native code as a raw pointer, and a null list becomes a zero pointer. How
  /// the list limits access is decided natively.
  /// </summary>
  public static void RestrictAccess(CFourList accessList) {
    ModulePINVOKE.CVideoAnalyzerInventory_RestrictAccess(CFourList.getCPtr(accessList));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The factory is identified only by its native pointer. A null factory, or one whose handle
  /// Dispose has zeroed, arrives as a zero pointer.
  /// </summary>
  public static void RemoveFactory(CVideoAnalyzerComponentFactory factory) {
    ModulePINVOKE.CVideoAnalyzerInventory_RemoveFactory(CVideoAnalyzerComponentFactory.getCPtr(factory));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVideoAnalyzerInventory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVideoAnalyzerInventory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetHashCode and ToString hide the object members rather than overriding them, so .NET
  /// collections and string formatting never see these native values.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVideoAnalyzerInventory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVideoAnalyzerInventory_ToString(swigCPtr);
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CVideoAnalyzerInventory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVideoAnalyzerInventory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVideoAnalyzerInventory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
