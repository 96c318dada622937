/*
 * Wraps a native dictionary of CString keys and CVariant values behind a handle and forwards each
 * operation to ModulePINVOKE. After every native call the wrapper checks
 * ModulePINVOKE.SWIGPendingException and rethrows what the native side recorded, so native errors
 * surface as managed exceptions. Single-value getters return owning wrappers, or null for a zero
 * pointer. The out-parameter overloads pass a zeroed, pointer-sized slot of unmanaged memory, then
 * read it back and free it in a finally block. Disposal, whether explicit or by finalizer, deletes
 * the native dictionary only when this wrapper owns it, then clears the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {

public class CStringCVariantDictionary :  CObject, global::System.IDisposable {
  /// <summary>
  /// Native object pointer. HandleRef keeps this wrapper reachable until each native call that
  /// receives it returns, so the finalizer cannot delete the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposal must delete the native object. It is cleared before the delete so a
  /// repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. With cMemoryOwn false, disposal only drops the handle and
  /// leaves the native object alive.
  /// </summary>
  public CStringCVariantDictionary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null into any native call sends a null
  /// pointer rather than throwing here.
  /// </summary>
  public static HandleRef getCPtr(CStringCVariantDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStringCVariantDictionary() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted, so the finalizer and explicit Dispose take the same path,
  /// and the lock keeps them from racing. Afterwards the handle is zero, and later calls hand a
  /// null pointer to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStringCVariantDictionary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Asks the native side for this object's CObject interface pointer from the raw handle and ties
  /// the returned HandleRef to this wrapper.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStringCVariantDictionary_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public CStringCVariantDictionary() : this(ModulePINVOKE.new_CStringCVariantDictionary(), true) {
    // Runs after the chained constructor has already stored the new pointer as owned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCount() {
    int ret = ModulePINVOKE.CStringCVariantDictionary_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list wrapper is created with ownership false, so disposing it never deletes the native
  /// list; a zero pointer yields null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t GetKeys() {
    IntPtr cPtr = ModulePINVOKE.CStringCVariantDictionary_GetKeys(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t GetValues() {
    IntPtr cPtr = ModulePINVOKE.CStringCVariantDictionary_GetValues(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CVariant_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddItem(CString key, CVariant value) {
    // The Result wrapper owns the native result object. A null key or value is passed as a null
    // pointer.
    Result ret = new Result(ModulePINVOKE.CStringCVariantDictionary_AddItem(swigCPtr, CString.getCPtr(key), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsKey(CString key) {
    bool ret = ModulePINVOKE.CStringCVariantDictionary_ContainsKey(swigCPtr, CString.getCPtr(key));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetKey(int index) {
    IntPtr cPtr = ModulePINVOKE.CStringCVariantDictionary_GetKey__SWIG_0(swigCPtr, index);
    // The returned key wrapper owns its native object. AutoUpcast runs even when ret is null, and
    // before the pending-exception check.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetKey(int index, out CString key) {
    // Allocates an 8-byte slot, enough for a pointer in both 32- and 64-bit processes, and zeroes
    // it so an untouched slot reads back as no key.
    IntPtr existingCObject_cPtr = Marshal.AllocHGlobal(8);
    HandleRef existingCObject_cHandle = new HandleRef(null, existingCObject_cPtr);
    Marshal.WriteIntPtr(existingCObject_cPtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCVariantDictionary_GetKey__SWIG_1(swigCPtr, index, existingCObject_cHandle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      // The finally block runs even when the pending exception is rethrown, so the slot is freed
      // and key is assigned either way. A pointer written before the failure still gets an owning
      // wrapper.
      IntPtr cPtr = Marshal.ReadIntPtr(existingCObject_cPtr);
      Marshal.FreeHGlobal(existingCObject_cPtr);
      if (cPtr == IntPtr.Zero) {
        key = null;
      } else {
        key = new CString(cPtr, true);
        CString.AutoUpcast(ref key);
      }
    }
  }

  public CVariant GetValue(int index) {
    IntPtr cPtr = ModulePINVOKE.CStringCVariantDictionary_GetValue__SWIG_0(swigCPtr, index);
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetValue(int index, out CVariant value) {
    // Same slot protocol as GetKey(int, out CString): zeroed before the call, then read and freed
    // in the finally block.
    IntPtr existingCObject_cPtr = Marshal.AllocHGlobal(8);
    HandleRef existingCObject_cHandle = new HandleRef(null, existingCObject_cPtr);
    Marshal.WriteIntPtr(existingCObject_cPtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCVariantDictionary_GetValue__SWIG_1(swigCPtr, index, existingCObject_cHandle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(existingCObject_cPtr);
      Marshal.FreeHGlobal(existingCObject_cPtr);
      if (cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(cPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  public Result GetKeyAndValue(int index, out CString key, out CVariant value) {
    // Two independent slots, one per output. Both are zeroed first and both are read and freed in
    // the finally block, so key and value are resolved separately and either can come back null
    // while the other is set.
    IntPtr key_cPtr_tmp = Marshal.AllocHGlobal(8);
    HandleRef key_cHandle_tmp = new HandleRef(null, key_cPtr_tmp);
    Marshal.WriteIntPtr(key_cPtr_tmp, IntPtr.Zero);
    IntPtr value_cPtr_tmp = Marshal.AllocHGlobal(8);
    HandleRef value_cHandle_tmp = new HandleRef(null, value_cPtr_tmp);
    Marshal.WriteIntPtr(value_cPtr_tmp, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCVariantDictionary_GetKeyAndValue(swigCPtr, index, key_cHandle_tmp, value_cHandle_tmp), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr key_cPtr = Marshal.ReadIntPtr(key_cPtr_tmp);
      Marshal.FreeHGlobal(key_cPtr_tmp);
      if (key_cPtr == IntPtr.Zero) {
        key = null;
      } else {
        key = new CString(key_cPtr, true);
        CString.AutoUpcast(ref key);
      }
      IntPtr value_cPtr = Marshal.ReadIntPtr(value_cPtr_tmp);
      Marshal.FreeHGlobal(value_cPtr_tmp);
      if (value_cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(value_cPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  public CVariant GetItem(CString key) {
    // A zero pointer from the native lookup becomes null; any other pointer gets an owning
    // CVariant wrapper.
    IntPtr cPtr = ModulePINVOKE.CStringCVariantDictionary_GetItem__SWIG_0(swigCPtr, CString.getCPtr(key));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetItem(CString key, out CVariant value) {
    // Only the value goes through an unmanaged slot; the key is passed by its existing handle.
    IntPtr value_cPtr_tmp = Marshal.AllocHGlobal(8);
    HandleRef value_cHandle_tmp = new HandleRef(null, value_cPtr_tmp);
    Marshal.WriteIntPtr(value_cPtr_tmp, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCVariantDictionary_GetItem__SWIG_1(swigCPtr, CString.getCPtr(key), value_cHandle_tmp), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr value_cPtr = Marshal.ReadIntPtr(value_cPtr_tmp);
      Marshal.FreeHGlobal(value_cPtr_tmp);
      if (value_cPtr == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(value_cPtr, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  public Result SetItem(CString key, CVariant value) {
    // Forwards key and value handles the same way as AddItem; the Result wrapper owns the native
    // result.
    Result ret = new Result(ModulePINVOKE.CStringCVariantDictionary_SetItem(swigCPtr, CString.getCPtr(key), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveItem(CString key) {
    ModulePINVOKE.CStringCVariantDictionary_RemoveItem(swigCPtr, CString.getCPtr(key));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CStringCVariantDictionary_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStringCVariantDictionary_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStringCVariantDictionary_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so it hides object.GetHashCode. Hashing through an
  /// object reference, as a Dictionary key does, uses the inherited method, not this native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStringCVariantDictionary_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString and returns a CString, so string interpolation and formatting
  /// through object use the inherited method.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStringCVariantDictionary_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native object. CSttConverterApi.Upcast calls
  /// Acquire on its source before wrapping it.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CStringCVariantDictionary_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStringCVariantDictionary_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CStringCVariantDictionary_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized. It can be compared with
  /// GetCObjectType results or passed to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CStringCVariantDictionary_Type_get();
}

}
