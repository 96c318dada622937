/*
 * Holds a handle to a native compressor factory and forwards type queries, hashing, string
 * conversion and Acquire/Release/GetReferences to native code. After each call it rethrows any
 * exception that native code left pending. Disposal never deletes the native object: an owning
 * wrapper throws MethodAccessException instead. A non-owning wrapper, such as the one
 * CAudioCompressorInventory.GetFactory returns, just drops its handle.
 */
namespace Obratia.Dib {
  public
  class CAudioCompressorComponentFactory : CObject, System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    public CAudioCompressorComponentFactory(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Null maps to a zero handle, so CAudioCompressorInventory.RemoveFactory can pass a null
    /// factory on to native code without a check.
    /// </summary>
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(CAudioCompressorComponentFactory obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~CAudioCompressorComponentFactory() {
      Dispose(false);
    }

    public 
    void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// This is an explicit CObject implementation, reachable only through a CObject reference, as
    /// Upcast uses it. Native code maps this object's pointer to its CObject interface pointer.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() { return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CAudioCompressorComponentFactory_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }
    /// <summary>
    /// Ownership is cleared before the throw, so a second call skips the throw and zeroes the
    /// handle. A wrapper built with cMemoryOwn false goes straight to zeroing.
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

    public 
    uint GetCObjectType() {
      uint ret = ModulePINVOKE.CAudioCompressorComponentFactory_GetCObjectType(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public
    virtual 
    bool IsType(uint type) {
      bool ret = ModulePINVOKE.CAudioCompressorComponentFactory_IsType(swigCPtr, type);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// It is declared virtual without override, so it hides System.Object.GetHashCode. Only calls
    /// made through this type reach the native hash.
    /// </summary>
    public
    virtual 
    int GetHashCode() {
      int ret = ModulePINVOKE.CAudioCompressorComponentFactory_GetHashCode(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This also hides Object.ToString. It returns an owning CString, or null when native code
    /// returns no string.
    /// </summary>
    public
    virtual 
    CString ToString() {
      global::System.IntPtr cPtr = ModulePINVOKE.CAudioCompressorComponentFactory_ToString(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);CString.AutoUpcast(ref ret);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Acquire and Release act on the native object directly; neither changes swigCMemOwn or what
    /// Dispose does.
    /// </summary>
    public
    void Acquire() {
      ModulePINVOKE.CAudioCompressorComponentFactory_Acquire(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public
    void Release() {
      ModulePINVOKE.CAudioCompressorComponentFactory_Release(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public
    int GetReferences() {
      int ret = ModulePINVOKE.CAudioCompressorComponentFactory_GetReferences(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
