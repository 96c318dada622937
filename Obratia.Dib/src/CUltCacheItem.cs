namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/**
 * Ultra++ item used in CUltCache ( Lock-free, object pool ). An allocator Provide multi
   thread about increment & decrement referencer. It's necessary to create new item before using.
   For getting first free item from allocated items, it could be failed. But the cache can allocate 
   new items if needed and the maximum item's count is less than the MaxCacheCount ( 10000 ).
   After item has been used, decremenet referencer of item (=call Release method ). Also cache can 
   release item from allocated items because of large allocated items as options. By doing this only
   free items released.
*/
public class CUltCacheItem : CObject, IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper. A call that passes it keeps the wrapper
  /// from being collected and finalized while native code uses the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose deletes the native
  /// object, so pass false for pointers owned elsewhere.
  /// </summary>
  public CUltCacheItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of a managed
  /// exception here.
  /// </summary>
  public static HandleRef getCPtr(CUltCacheItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Runs only if Dispose was never called. The native delete then happens on the finalizer thread.
  /// </summary>
  ~CUltCacheItem() {
    Dispose(false);
  }
  
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
  
  /// <summary>
  /// The lock stops a user Dispose and the finalizer from both deleting. The ownership flag is
  /// cleared before the delete and the handle is zeroed either way, so repeated calls do nothing.
  /// Methods called after this pass a zero handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CUltCacheItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
  
  /// <summary>
  /// The returned HandleRef holds this wrapper, so it stays alive while the interface pointer is in
  /// use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    HandleRef h = new HandleRef(this, ModulePINVOKE.CUltCacheItem_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return h;
  }

    static public void AutoUpcast(ref CUltCacheItem dibObject)
    {
    }

    /// <summary>
    /// Takes an extra reference on the source, then wraps its interface pointer as a second owning
    /// wrapper over the same native object. The source must still be disposed on its own. Null
    /// returns null without touching any reference count.
    /// </summary>
    static public CUltCacheItem Upcast(CObject dibObject)
    {
        if (dibObject == null) return null;
        dibObject.Acquire();
        CUltCacheItem upcastObject = new CUltCacheItem(dibObject.GetInterfaceCPtr().Handle, true);
        // AutoUpcast has an empty body here, so this call changes nothing.
        AutoUpcast(ref upcastObject);
        return upcastObject;
    }
  
  public object DebugProperties { get{ return Module.DebugProperties.Create(this); } }
  
/**
  * Ctor. CUltCache create item by call this ctor methods. 
  */
  public CUltCacheItem() : this(ModulePINVOKE.new_CUltCacheItem__SWIG_0(), true) {
    // Native errors are parked as a pending exception during the call. This check has to follow
    // each native call, or the error stays pending for a later check.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Copy ctor.
  * @param arg0 item will be copyed.
  */
  public CUltCacheItem(CUltCacheItem arg0) : this(ModulePINVOKE.new_CUltCacheItem__SWIG_1(CUltCacheItem.getCPtr(arg0)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Access the frame. Get the attached frame.
  * @return the attached frame.
  */
  public int GetFrame() {
    int ret = ModulePINVOKE.CUltCacheItem_GetFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

/**
  * Access the frame. Set to the attached frame.
  * @param frame the frame to attach.
  */
  public void SetFrame(int frame) {
    ModulePINVOKE.CUltCacheItem_SetFrame(swigCPtr, frame);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

/**
  * Get captionData. Returned if the data has been parsed from/ attached to avframe.
  * @return captionData.
  */
  public CByteArray GetCaptionData(int index) {
    IntPtr cPtr = ModulePINVOKE.CUltCacheItem_GetCaptionData(swigCPtr, index);
    // A zero pointer becomes null. Otherwise the returned wrapper owns its pointer, and disposing
    // it deletes that native object.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast( ref ret );
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

/**
  * Set captionData to detach from avframe before mux to capture. After captionData set, captionData 
  * would be attached to avframe before mux to capture.
  * @param captionData.
  */
  public Result SetCaptionData(int index, CByteArray captionData) {
    // The Result wrapper owns the native result it is built from.
    Result ret = new Result(ModulePINVOKE.CUltCacheItem_SetCaptionData__SWIG_0(swigCPtr, index, CByteArray.getCPtr(captionData)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }


/**
  * Set captionData to detach from avframe before mux to capture. After captionData set, captionData 
  * would be attached to avframe before mux to capture.
  * @param buffer A buffer address with captionData.
  * @param length Length of buffer.
  */
  public Result SetCaptionData(int index, IntPtr buffer, int length) {
    // buffer and length go through unchanged. Nothing here checks that buffer is non-zero or that
    // length is in range.
    Result ret = new Result(ModulePINVOKE.CUltCacheItem_SetCaptionData__SWIG_1(swigCPtr, index, buffer, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CUltCacheItem_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CUltCacheItem_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }
    
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CUltCacheItem_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

    public virtual CString ToString()
    {
        IntPtr cPtr = ModulePINVOKE.CUltCacheItem_ToString(swigCPtr);
        CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
        CString.AutoUpcast(ref ret);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
    }
    
  /// <summary>
  /// Each Acquire needs a matching Release. Per the class notes, calling Release after use is what
  /// hands the item back to the cache.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CUltCacheItem_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
  public void Release() {
    ModulePINVOKE.CUltCacheItem_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
  /// <summary>
  /// Reads the native count at the moment of the call. If other threads acquire or release, it may
  /// already be stale on return.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CUltCacheItem_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

}

}
