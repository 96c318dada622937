/*
 * Wraps a native IMF sequence object so managed code can read and set its identifier and track,
 * list and add its resources, and read or write it from an XML element. Each instance holds a
 * HandleRef to the native pointer and a flag saying whether this wrapper owns that pointer.
 * Dispose or the finalizer deletes the native object only when that flag is set. Every public
 * method forwards to a ModulePINVOKE entry point and then checks SWIGPendingException, rethrowing
 * in managed code any exception the native side recorded during the call. Native objects that come
 * back are wrapped, most as owning wrappers, and a zero pointer becomes null.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class CImfSequence : CObject, IDisposable {
    /// <summary>
    /// The native pointer is paired with this object so the wrapper stays reachable for the length
    /// of each native call. It is reset to a zero handle after disposal.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. It is cleared just before the delete,
    /// so the delete happens at most once.
    /// </summary>
    protected bool swigCMemOwn;

    public CImfSequence(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(CImfSequence obj) {
      // A null wrapper maps to a zero pointer, so the native call receives a null object instead
      // of failing here with a NullReferenceException.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~CImfSequence() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      // The native object has already been released at this point, so there is no need for the
      // finalizer to run later.
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The lock stops an explicit Dispose and the finalizer from both reaching the delete. After
      // the first pass the handle is zero, so any later call does nothing.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CImfSequence(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    HandleRef CObject.GetInterfaceCPtr()
    {
      // Asks the native side for this object's CObject interface pointer. Upcast wraps that raw
      // pointer in a new object.
      return new HandleRef(this, ModulePINVOKE.CImfSequence_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    public static void AutoUpcast(ref CImfSequence dibObject) {
    }

    public static CImfSequence Upcast(CObject dibObject) {
      if ( dibObject == null )
        return null;

      // Acquire runs on the source before a second, owning wrapper is built over its interface
      // pointer. Both wrappers then refer to the same native object, and the new one calls
      // delete_CImfSequence when disposed.
      dibObject.Acquire();
      CImfSequence result = new CImfSequence(dibObject.GetInterfaceCPtr().Handle, true);
      AutoUpcast(ref result);
      return result;
    }


  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }
  
  public CImfSequence(uint type) : this(ModulePINVOKE.new_CImfSequence(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Guid GetIdentifier() {
    // Guid here is the library's wrapper type, not System.Guid. The returned value owns its native
    // pointer.
    Guid ret = new Guid(ModulePINVOKE.CImfSequence_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CImfSequence_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Guid GetTrack() {
    Guid ret = new Guid(ModulePINVOKE.CImfSequence_GetTrack(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTrack(Guid value) {
    ModulePINVOKE.CImfSequence_SetTrack(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetResourceCount() {
    int ret = ModulePINVOKE.CImfSequence_GetResourceCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CImfResource GetResource(int index) {
    IntPtr cPtr = ModulePINVOKE.CImfSequence_GetResource(swigCPtr, index);
    // A zero pointer becomes null; any other pointer is owned by the new resource wrapper. The
    // index is not range-checked on this side.
    CImfResource ret = (cPtr == IntPtr.Zero) ? null : new CImfResource(cPtr, true);
    CImfResource.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t GetResources() {
    IntPtr cPtr = ModulePINVOKE.CImfSequence_GetResources(swigCPtr);
    // Unlike the other getters, this wrapper is created non-owning, so disposing it never deletes
    // the native enumerator.
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CImfResource_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddResource(CImfResource item) {
    // A null item is sent as a zero pointer. The outcome comes back in the Result, and an
    // exception is thrown only if the native side recorded one.
    Result ret = new Result(ModulePINVOKE.CImfSequence_AddResource(swigCPtr, CImfResource.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Read(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfSequence_Read(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(CXmlElement element) {
    Result ret = new Result(ModulePINVOKE.CImfSequence_Write(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CImfSequence_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CImfSequence_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is declared virtual without override, so it hides object.GetHashCode. Callers that hold
  /// an object reference, dictionaries included, get the inherited hash and not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CImfSequence_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString, not a System.String. It also hides object.ToString, so string
  /// interpolation and Console output still use the inherited version.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CImfSequence_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CImfSequence_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CImfSequence_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CImfSequence_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
