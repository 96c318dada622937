/*
 * Wraps a native variant array behind a HandleRef. Each method hands the stored handle to a
 * ModulePINVOKE entry point, then throws any exception the native side left pending before
 * returning. Native pointers that come back are wrapped as owning CVariant, CString,
 * CVariantEnumerator or Result objects, and a zero pointer becomes null. The native object is
 * deleted at most once, by Dispose or the finalizer, and only when this wrapper owns it. After
 * that the stored handle is zero, so later calls pass a zero pointer.
 */
namespace Obratia.Dib {

public class CVariantArrayInherit : CObject, System.IDisposable {
  /// <summary>
  /// When true, disposal deletes the native object. It is cleared before the delete call, so a
  /// second disposal skips the delete.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the garbage collector cannot finalize the
  /// wrapper while a native call is still using the pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  public CVariantArrayInherit(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null through to native code without
  /// a NullReferenceException here.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CVariantArrayInherit obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CVariantArrayInherit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps a user Dispose and the finalizer from both reaching the delete. The handle is
  /// zeroed whether or not it was owned, so a non-owning wrapper simply drops the pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVariantArrayInherit(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for the pointer of this object's CObject view and pairs it with this
    // wrapper as the keep-alive owner.
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CVariantArrayInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// The new native array is owned (true), so disposing this wrapper deletes it. A pending native
  /// exception is thrown only after the wrapper exists.
  /// </summary>
  public CVariantArrayInherit(int size) : this(ModulePINVOKE.new_CVariantArrayInherit(size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CVariantArrayInherit_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVariant Get(int index) {
    global::System.IntPtr cPtr = ModulePINVOKE.CVariantArrayInherit_Get__SWIG_0(swigCPtr, index);
    // The returned variant is owned by the new wrapper. AutoUpcast takes it by reference and may
    // replace it.
    CVariant ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Get(int index, out CVariant item) {
    // Eight bytes give an out slot large enough for a pointer on 32- and 64-bit processes. Writing
    // zero first means a slot the native call never fills yields item = null.
    global::System.IntPtr swigC_item = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef tempC_item = new global::System.Runtime.InteropServices.HandleRef(swigC_item, swigC_item);
    global::System.Runtime.InteropServices.Marshal.WriteIntPtr(swigC_item, global::System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CVariantArrayInherit_Get__SWIG_1(swigCPtr, index, tempC_item), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.ReadIntPtr(swigC_item);
      global::System.Runtime.InteropServices.Marshal.FreeHGlobal(swigC_item);
      if (cPtr == global::System.IntPtr.Zero)
        item = null;
      else {
        item = new CVariant(cPtr, true);
        CVariant.AutoUpcast(ref item);
      }
    }
  }

  public Result Set(int index, CVariant value) {
    // The native status comes back as an owned Result, and the caller's CVariant keeps its own
    // wrapper.
    Result ret = new Result(ModulePINVOKE.CVariantArrayInherit_Set(swigCPtr, index, CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(CVariant item) {
    int ret = ModulePINVOKE.CVariantArrayInherit_IndexOf(swigCPtr, CVariant.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(CVariant item) {
    bool ret = ModulePINVOKE.CVariantArrayInherit_Contains(swigCPtr, CVariant.getCPtr(item));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    ModulePINVOKE.CVariantArrayInherit_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CVariantEnumerator GetEnumerator() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVariantArrayInherit_GetEnumerator(swigCPtr);
    // A zero pointer from native code yields null rather than an enumerator.
    CVariantEnumerator ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVariantEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CVariantArrayInherit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CVariantArrayInherit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CVariantArrayInherit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVariantArrayInherit_ToString(swigCPtr);
    // The returned string is owned by the new CString wrapper, and AutoUpcast may replace it by
    // reference.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Passes straight to the native Acquire entry point; Release and GetReferences below do the
    // same for their counterparts.
    ModulePINVOKE.CVariantArrayInherit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CVariantArrayInherit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CVariantArrayInherit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialized. It is the value to compare
  /// against GetCObjectType or to pass to IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CVariantArrayInherit_Type_get();
}

}
