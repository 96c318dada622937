/*
 * Wraps a native container that reports its format name, context and file identifier. For each
 * media kind (video, audio, subtitle) it also reports a format list, a count and properties
 * addressed by index, and it keeps a set of property extensions keyed by a uint type. The class
 * derives from IProperties: the constructor gives the base an upcast pointer with the same
 * ownership flag and keeps the container pointer for itself, so two handles refer to one native
 * object. Disposal deletes through the container pointer and then lets the base dispose. Every
 * call forwards to ModulePINVOKE and afterwards rethrows any pending native exception.
 */
namespace Obratia.Dib
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

public class CContainer : IProperties, CObject {
  /// <summary>
  /// Container-typed pointer. The base keeps its own upcast pointer, and swigCMemOwn is the base
  /// class's field, since CContainer declares none.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// CContainer_SWIGUpcast converts cPtr to the base's pointer type before the base is built;
  /// swigCPtr is set only after the base constructor returns.
  /// </summary>
  public CContainer(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CContainer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through delete_CContainer and clears the shared ownership flag before calling
  /// base.Dispose inside the same lock, so the base already sees the flag as false. base.Dispose
  /// runs on every path, including when this handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CContainer_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The body is empty, so the ref argument comes back exactly as passed.
  /// </summary>
  public static void AutoUpcast(ref CContainer dibObject) {
  }

  /// <summary>
  /// Builds a CContainer around the CObject interface pointer of any CObject; null in gives null
  /// out. Acquire runs on the source first, because the new wrapper is created as an owner of the
  /// same native object and deletes it on disposal, separately from the source wrapper. Nothing
  /// here checks the type, so the caller must already know the object is a container.
  /// </summary>
  public static CContainer Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CContainer ret = new CContainer(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Each read calls Module.DebugProperties.Create again; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public virtual string GetFormatName() {
    string ret = ModulePINVOKE.CContainer_GetFormatName(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetQueueSize() {
    int ret = ModulePINVOKE.CContainer_GetQueueSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CContainerContext GetContext() {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetContext(swigCPtr);
    CContainerContext ret = (cPtr == IntPtr.Zero) ? null : new CContainerContext(cPtr, true);
    CContainerContext.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetContext(CContainerContext context) {
    Result ret = new Result(ModulePINVOKE.CContainer_SetContext(swigCPtr, CContainerContext.getCPtr(context)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One overload passes a CString name through and the other passes none. Each wraps the result in
  /// an owning Guid with no zero check, so neither returns null.
  /// </summary>
  public virtual Guid GetFileIdentifier(CString name) {
    Guid ret = new Guid(ModulePINVOKE.CContainer_GetFileIdentifier__SWIG_0(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Guid GetFileIdentifier() {
    Guid ret = new Guid(ModulePINVOKE.CContainer_GetFileIdentifier__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Format lists come back as owning CFourList wrappers, or null for a zero pointer. Unlike the
  /// property getters, they are not passed through AutoUpcast.
  /// </summary>
  public virtual CFourList GetVideoFormats() {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetVideoFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetVideoMediaCount() {
    int ret = ModulePINVOKE.CContainer_GetVideoMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not checked on the managed side. A zero native pointer comes back as null;
  /// otherwise the getter returns an owning wrapper that AutoUpcast may replace.
  /// </summary>
  public virtual CVideoProperties GetVideoProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetVideoProperties(swigCPtr, index);
    CVideoProperties ret = (cPtr == IntPtr.Zero) ? null : new CVideoProperties(cPtr, true);
    CVideoProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CFourList GetAudioFormats() {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetAudioFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetAudioMediaCount() {
    int ret = ModulePINVOKE.CContainer_GetAudioMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CAudioProperties GetAudioProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetAudioProperties(swigCPtr, index);
    CAudioProperties ret = (cPtr == IntPtr.Zero) ? null : new CAudioProperties(cPtr, true);
    CAudioProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CFourList GetSubtitleFormats() {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetSubtitleFormats(swigCPtr);
    CFourList ret = (cPtr == IntPtr.Zero) ? null : new CFourList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetSubtitleMediaCount() {
    int ret = ModulePINVOKE.CContainer_GetSubtitleMediaCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CSubtitleProperties GetSubtitleProperties(int index) {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetSubtitleProperties(swigCPtr, index);
    CSubtitleProperties ret = (cPtr == IntPtr.Zero) ? null : new CSubtitleProperties(cPtr, true);
    CSubtitleProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// BeginIndex and EndIndex return native status as owning Result objects. This wrapper keeps no
  /// state between the two calls, so any required pairing is up to the caller.
  /// </summary>
  public virtual Result BeginIndex() {
    Result ret = new Result(ModulePINVOKE.CContainer_BeginIndex(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result EndIndex() {
    Result ret = new Result(ModulePINVOKE.CContainer_EndIndex(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Readiness is queried per media kind and index. WaitForMedia passes its milliseconds straight
  /// to native code and returns that call's bool.
  /// </summary>
  public virtual bool IsVideoReady(int index) {
    bool ret = ModulePINVOKE.CContainer_IsVideoReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsAudioReady(int index) {
    bool ret = ModulePINVOKE.CContainer_IsAudioReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsSubtitleReady(int index) {
    bool ret = ModulePINVOKE.CContainer_IsSubtitleReady(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool WaitForMedia(int milliseconds) {
    bool ret = ModulePINVOKE.CContainer_WaitForMedia(swigCPtr, milliseconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Extensions are addressed by a uint type. GetExtension returns null when the native pointer is
  /// zero, GetExtensions returns an owning enumerator or null, and Add, Remove and Clear report
  /// through an owning Result.
  /// </summary>
  public int GetExtensionCount() {
    int ret = ModulePINVOKE.CContainer_GetExtensionCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CContainerPropertiesExtension GetExtension(uint type) {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetExtension(swigCPtr, type);
    CContainerPropertiesExtension ret = (cPtr == IntPtr.Zero) ? null : new CContainerPropertiesExtension(cPtr, true);
    CContainerPropertiesExtension.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CContainerPropertiesExtensionEnumerator GetExtensions() {
    IntPtr cPtr = ModulePINVOKE.CContainer_GetExtensions(swigCPtr);
    CContainerPropertiesExtensionEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CContainerPropertiesExtensionEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ClearExtensions() {
    Result ret = new Result(ModulePINVOKE.CContainer_ClearExtensions(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveExtension(uint type) {
    Result ret = new Result(ModulePINVOKE.CContainer_RemoveExtension(swigCPtr, type), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsExtension(uint type) {
    bool ret = ModulePINVOKE.CContainer_ContainsExtension(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddExtension(CContainerPropertiesExtension extension) {
    Result ret = new Result(ModulePINVOKE.CContainer_AddExtension(swigCPtr, CContainerPropertiesExtension.getCPtr(extension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CContainer_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CContainer_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so it hides object.GetHashCode, and ToString likewise
  /// hides object.ToString: only calls through a CContainer-typed reference reach the native
  /// versions.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CContainer_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CContainer_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change only native state and leave swigCMemOwn and the handle alone.
  /// Upcast calls Acquire on its source before wrapping it.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CContainer_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CContainer_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CContainer_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
