/*
 * Exposes a native registry of audio compressor factories, mostly through static calls that need
 * no instance. Callers can create a compressor for a type id, look factories up singly or as a
 * native list, and narrow or shrink what the registry offers. Ownership of each returned wrapper
 * differs per call, and that decides what its Dispose later does. After each native call the
 * wrapper rethrows any exception that native code left pending, before anything is returned.
 */
namespace Obratia.Dib {
  public
  class CAudioCompressorInventory : CObject, System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// An instance only wraps an existing native pointer; the static members below work without
    /// one.
    /// </summary>
    public CAudioCompressorInventory(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAudioCompressorInventory obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~CAudioCompressorInventory() {
      Dispose(false);
    }

    public 
    void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() { return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CAudioCompressorInventory_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }
    /// <summary>
    /// Deletion is not available here: an owning instance throws MethodAccessException on its first
    /// disposal, and a non-owning one only zeroes its handle.
    /// </summary>
    protected
    virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new global::System.MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// A zero pointer from native code becomes null rather than an exception, unless native code
    /// left one pending. A non-null result is created as owner, so disposing it runs
    /// delete_CAudioCompressor.
    /// </summary>
    public static
    CAudioCompressor CreateInstance(uint type) {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioCompressorInventory_CreateInstance(type);
      CAudioCompressor ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioCompressor(cPtr, true);CAudioCompressor.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The list wrapper does not own its native object, so it never frees the registry's list.
    /// </summary>
    public static
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t GetFactories() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioCompressorInventory_GetFactories();
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CComponentFactoryT_Obratia__Dib__CAudioCompressor_t_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The factory is wrapped as non-owning, so its Dispose only drops the handle and does not
    /// reach the MethodAccessException branch.
    /// </summary>
    public static
    CAudioCompressorComponentFactory GetFactory(uint type) {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioCompressorInventory_GetFactory(type);
      CAudioCompressorComponentFactory ret = (cPtr == global::System.IntPtr.Zero) ? null : new CAudioCompressorComponentFactory(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A null list is passed as a zero handle through CFourList.getCPtr.
    /// </summary>
    public static
    void RestrictAccess(CFourList accessList) {
      ModulePINVOKE.CAudioCompressorInventory_RestrictAccess(CFourList.getCPtr(accessList));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The factory's own handle is passed; a null factory reaches native code as a zero pointer.
    /// </summary>
    public static
    void RemoveFactory(CAudioCompressorComponentFactory factory) {
      ModulePINVOKE.CAudioCompressorInventory_RemoveFactory(CAudioCompressorComponentFactory.getCPtr(factory));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public 
    uint GetCObjectType() {
      uint ret = ModulePINVOKE.CAudioCompressorInventory_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public
    virtual 
    bool IsType(uint type) {
      bool ret = ModulePINVOKE.CAudioCompressorInventory_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// It is declared virtual without override, so it hides Object.GetHashCode. Calls through an
    /// object reference do not reach the native hash.
    /// </summary>
    public
    virtual 
    int GetHashCode() {
      int ret = ModulePINVOKE.CAudioCompressorInventory_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This hides Object.ToString the same way. It returns an owning CString, or null when native
    /// code returns none.
    /// </summary>
    public
    virtual 
    CString ToString() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioCompressorInventory_ToString(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Acquire and Release go straight to native code; the wrapper's ownership flag and Dispose
    /// behaviour stay as they were.
    /// </summary>
    public
    void Acquire() {
      ModulePINVOKE.CAudioCompressorInventory_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public
    void Release() {
      ModulePINVOKE.CAudioCompressorInventory_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public
    int GetReferences() {
      int ret = ModulePINVOKE.CAudioCompressorInventory_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
