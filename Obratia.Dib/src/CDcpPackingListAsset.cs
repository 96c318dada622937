/*
 * Wraps a native packing-list asset object behind a managed class, exposing getters and setters
 * for its identifier, annotation text, hash, size, type, original file name and supplemental
 * value, plus XML Read and Write. Every native call goes through ModulePINVOKE with the handle in
 * swigCPtr, and after each call the method rethrows any exception the native side left in
 * SWIGPendingException. Getters that return objects wrap the returned pointer as an owning
 * wrapper, or give null for a zero pointer. Dispose, the finalizer and Upcast all rely on
 * swigCMemOwn to decide whether this wrapper deletes the native object.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <remarks>The CDcpPackingListAsset class.</remarks>
public class CDcpPackingListAsset : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this object; getCPtr hands it to other wrappers, and Dispose resets it to
  /// zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose calls delete_CDcpPackingListAsset; it is cleared before that call so the
  /// delete can run only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without calling native code; cMemoryOwn decides whether this wrapper
  /// later deletes it.
  /// </summary>
  public CDcpPackingListAsset(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDcpPackingListAsset obj) {
    // A null wrapper maps to a zero handle, so passing null to a native setter passes a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, and still deletes the native object when this wrapper
  /// owns it.
  /// </summary>
  ~CDcpPackingListAsset() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer has nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two Dispose calls from both seeing a nonzero handle and deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated Dispose skips it even if the handle check
          // were reached again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDcpPackingListAsset(swigCPtr);
        }
        // A zero handle makes any later Dispose a no-op; it runs whether or not this wrapper owned
        // the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <exclude />
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // The interface pointer is recomputed from the current handle on every call, so after Dispose
    // it comes from a zero handle.
    return new HandleRef(this, ModulePINVOKE.CDcpPackingListAsset_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty, so the wrapper that Upcast builds stays exactly as constructed.
  /// </summary>
  public static void AutoUpcast(ref CDcpPackingListAsset dibObject) {}

  /// <exclude />
  public static CDcpPackingListAsset Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // The source is acquired first because the new wrapper is built with ownership set to true and
    // will call delete when disposed; this pairs the two.
    dibObject.Acquire();
    CDcpPackingListAsset result = new CDcpPackingListAsset(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  public CDcpPackingListAsset() : this(ModulePINVOKE.new_CDcpPackingListAsset(), true) {
    // Every method follows this pattern: make the native call, then rethrow any exception the
    // native side recorded before the result is used.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public Guid GetIdentifier() {
    // The returned identifier is wrapped with ownership true, so the caller's copy is independent
    // of this object's lifetime.
    Guid ret = new Guid(ModulePINVOKE.CDcpPackingListAsset_GetIdentifier(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="value">Input parameter.</param>
  public void SetIdentifier(Guid value) {
    ModulePINVOKE.CDcpPackingListAsset_SetIdentifier(swigCPtr, Guid.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public CString GetAnnotationText() {
    IntPtr cPtr = ModulePINVOKE.CDcpPackingListAsset_GetAnnotationText(swigCPtr);
    // A zero pointer gives null; otherwise the caller receives an owning CString and is
    // responsible for disposing it.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="value">Input parameter.</param>
  public void SetAnnotationText(string value) {
    // Takes a managed string; the overload below takes an existing CString by pointer, where null
    // becomes a zero pointer.
    ModulePINVOKE.CDcpPackingListAsset_SetAnnotationText__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <param name="value">Input parameter.</param>
  public void SetAnnotationText(CString value) {
    ModulePINVOKE.CDcpPackingListAsset_SetAnnotationText__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public CByteArray GetAssetHash() {
    IntPtr cPtr = ModulePINVOKE.CDcpPackingListAsset_GetAssetHash(swigCPtr);
    // Same null-or-owning rule as the string getters: a zero pointer gives null.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="value">Input parameter.</param>
  public void SetAssetHash(CByteArray value) {
    ModulePINVOKE.CDcpPackingListAsset_SetAssetHash(swigCPtr, CByteArray.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public long GetAssetSize() {
    // The size is passed back as a 64-bit value, so sizes above the int range are kept.
    long ret = ModulePINVOKE.CDcpPackingListAsset_GetAssetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="value">Input parameter.</param>
  public void SetAssetSize(long value) {
    ModulePINVOKE.CDcpPackingListAsset_SetAssetSize(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public CString GetAssetType() {
    IntPtr cPtr = ModulePINVOKE.CDcpPackingListAsset_GetAssetType(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="value">Input parameter.</param>
  public void SetAssetType(string value) {
    ModulePINVOKE.CDcpPackingListAsset_SetAssetType(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public CString GetOriginalFileName() {
    IntPtr cPtr = ModulePINVOKE.CDcpPackingListAsset_GetOriginalFileName(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="value">Input parameter.</param>
  public void SetOriginalFileName(string value) {
    ModulePINVOKE.CDcpPackingListAsset_SetOriginalFileName__SWIG_0(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <param name="value">Input parameter.</param>
  public void SetOriginalFileName(CString value) {
    ModulePINVOKE.CDcpPackingListAsset_SetOriginalFileName__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public int GetSupplemental() {
    int ret = ModulePINVOKE.CDcpPackingListAsset_GetSupplemental(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="value">Input parameter.</param>
  public void SetSupplemental(int value) {
    ModulePINVOKE.CDcpPackingListAsset_SetSupplemental(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <param name="element">Input parameter.</param>
  public Result Read(CXmlElement element) {
    // Fills this object from the given XML element; a null element is passed as a zero pointer,
    // and the outcome comes back as an owning Result rather than an exception.
    Result ret = new Result(ModulePINVOKE.CDcpPackingListAsset_Read(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="element">Input parameter.</param>
  public Result Write(CXmlElement element) {
    // Mirrors Read in the other direction, with the same Result and null-element handling.
    Result ret = new Result(ModulePINVOKE.CDcpPackingListAsset_Write(swigCPtr, CXmlElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <returns>The requested value.</returns>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CDcpPackingListAsset_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <param name="type">Input parameter.</param>
  /// <returns>The Boolean response.</returns>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CDcpPackingListAsset_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual, not override, so it hides object.GetHashCode; calls made through an object
  /// reference, such as dictionary lookups, use the base version, not this native value.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CDcpPackingListAsset_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString and hides object.ToString, so string formatting of this object does not reach
  /// the native text.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CDcpPackingListAsset_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CDcpPackingListAsset_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CDcpPackingListAsset_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <returns>The requested value.</returns>
  public int GetReferences() {
    // Reads the native reference count that Acquire and Release act on.
    int ret = ModulePINVOKE.CDcpPackingListAsset_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
