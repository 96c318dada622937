/*
 * Wraps a native dictionary from CString keys to CSymbol values, forwarding each operation to a
 * ModulePINVOKE function on the held pointer and rethrowing any native exception left pending
 * after the call. Results coming back from native code are wrapped as owning objects, except the
 * key and value lists, which are wrapped without ownership. Every CSymbol handed out, whether
 * returned or written to an out parameter, is first run through CSymbol.AutoUpcast, which may swap
 * in a different wrapper instance. Out-parameters are read from zeroed unmanaged slots that are
 * freed in finally blocks.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStringCSymbolDictionary : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this instance as holder so the wrapper cannot be collected
  /// mid-call; set to a zero handle when disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts an existing native pointer; with cMemoryOwn true, Dispose will delete the native
  /// dictionary, so only one wrapper should own a given pointer.
  /// </summary>
  public CStringCSymbolDictionary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, letting callers pass null keys or values straight to native
  /// functions.
  /// </summary>
  public static HandleRef getCPtr(CStringCSymbolDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers never disposed explicitly: an owned native dictionary is still deleted here.
  /// </summary>
  ~CStringCSymbolDictionary() {
    Dispose(false);
  }

  /// <summary>
  /// After releasing, SuppressFinalize skips the finalizer, which would otherwise find only a zero
  /// handle.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, ownership is dropped before the native delete and the handle is zeroed
  /// afterwards, so repeat calls become no-ops and the native object is deleted at most once
  /// through this wrapper. disposing is ignored.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStringCSymbolDictionary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Whether Dispose must delete the native dictionary; becomes false once the delete is issued.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Explicit CObject member returning the native CObject view of this dictionary, held by this
  /// instance.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStringCSymbolDictionary_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Builds and owns a fresh native dictionary; a native failure surfaces as a thrown exception
  /// after the pointer is already stored.
  /// </summary>
  public CStringCSymbolDictionary() : this(ModulePINVOKE.new_CStringCSymbolDictionary(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Here and in each method below, a native error is recorded during the call and thrown right
  /// after it.
  /// </summary>
  public int GetCount() {
    int ret = ModulePINVOKE.CStringCSymbolDictionary_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Key list wrapped with false for ownership, so this wrapper does not free it; zero gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t GetKeys() {
    IntPtr cPtr = ModulePINVOKE.CStringCSymbolDictionary_GetKeys(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value list wrapped without ownership, like GetKeys.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t GetValues() {
    IntPtr cPtr = ModulePINVOKE.CStringCSymbolDictionary_GetValues(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result owns its native object; null arguments become null pointers through getCPtr.
  /// </summary>
  public Result AddItem(CString key, CSymbol value) {
    Result ret = new Result(ModulePINVOKE.CStringCSymbolDictionary_AddItem(swigCPtr, CString.getCPtr(key), CSymbol.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsKey(CString key) {
    bool ret = ModulePINVOKE.CStringCSymbolDictionary_ContainsKey(swigCPtr, CString.getCPtr(key));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning CString; AutoUpcast receives ret by reference even when it is null.
  /// </summary>
  public CString GetKey(int index) {
    IntPtr cPtr = ModulePINVOKE.CStringCSymbolDictionary_GetKey__SWIG_0(swigCPtr, index);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetKey(int index, out CString key) {
    // Zeroed 8-byte slot for native code to fill with a key pointer; left untouched, it yields a
    // null key.
    IntPtr ptr_key; ptr_key = Marshal.AllocHGlobal(8); HandleRef key_ref = new HandleRef(ptr_key, ptr_key);    Marshal.WriteIntPtr(ptr_key, IntPtr.Zero);
    // The finally runs on success and on a thrown pending exception alike, reading the slot,
    // freeing it, and wrapping a non-zero pointer as an owning CString.
    try {
    Result ret = new Result(ModulePINVOKE.CStringCSymbolDictionary_GetKey__SWIG_1(swigCPtr, index, key_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_key); Marshal.FreeHGlobal(ptr_key); key = (gc_smart_ptr == IntPtr.Zero) ? null : new CString(gc_smart_ptr, true); 
 // AutoUpcast runs only for a non-null key and may replace the instance stored into key.
 if (key != null) { CString for_upcast = key; CString.AutoUpcast(ref for_upcast); key = for_upcast; }  }
  }
}

  /// <summary>
  /// Owning CSymbol wrapper, passed through AutoUpcast even when null, unlike the out variant,
  /// which skips null.
  /// </summary>
  public CSymbol GetValue(int index) {
    IntPtr cPtr = ModulePINVOKE.CStringCSymbolDictionary_GetValue__SWIG_0(swigCPtr, index);
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetValue(int index, out CSymbol value) {
    // Same slot handling as GetKey(int, out), producing an owning CSymbol or null.
    IntPtr ptr_value; ptr_value = Marshal.AllocHGlobal(8); HandleRef value_ref = new HandleRef(ptr_value, ptr_value);    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCSymbolDictionary_GetValue__SWIG_1(swigCPtr, index, value_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_value); Marshal.FreeHGlobal(ptr_value); value = (gc_smart_ptr == IntPtr.Zero) ? null : new CSymbol(gc_smart_ptr, true); 
 // Non-null value is upcast through a temporary and written back.
 if (value != null) { CSymbol for_upcast = value; CSymbol.AutoUpcast(ref for_upcast); value = for_upcast; }  }
  }
}

  public Result GetKeyAndValue(int index, out CString key, out CSymbol value) {
    // Key and value each get their own zeroed slot; the finally frees both and sets both outs
    // independently. Example: if only the value slot is filled, key is null and value an owning
    // CSymbol.
    IntPtr ptr_key; ptr_key = Marshal.AllocHGlobal(8); HandleRef key_ref = new HandleRef(ptr_key, ptr_key);    Marshal.WriteIntPtr(ptr_key, IntPtr.Zero);
    IntPtr ptr_value; ptr_value = Marshal.AllocHGlobal(8); HandleRef value_ref = new HandleRef(ptr_value, ptr_value);    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCSymbolDictionary_GetKeyAndValue(swigCPtr, index, key_ref, value_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_key); Marshal.FreeHGlobal(ptr_key); key = (gc_smart_ptr == IntPtr.Zero) ? null : new CString(gc_smart_ptr, true); 
 if (key != null) { CString for_upcast = key; CString.AutoUpcast(ref for_upcast); key = for_upcast; }  }
    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_value); Marshal.FreeHGlobal(ptr_value); value = (gc_smart_ptr == IntPtr.Zero) ? null : new CSymbol(gc_smart_ptr, true); 
 if (value != null) { CSymbol for_upcast = value; CSymbol.AutoUpcast(ref for_upcast); value = for_upcast; }  }
  }
}

  /// <summary>
  /// Lookup by key: zero becomes null, otherwise an owning CSymbol passed through AutoUpcast.
  /// </summary>
  public CSymbol GetItem(CString key) {
    IntPtr cPtr = ModulePINVOKE.CStringCSymbolDictionary_GetItem__SWIG_0(swigCPtr, CString.getCPtr(key));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetItem(CString key, out CSymbol value) {
    // Key-based form of the value-slot scheme; the Result reports native status while value may be
    // null.
    IntPtr ptr_value; ptr_value = Marshal.AllocHGlobal(8); HandleRef value_ref = new HandleRef(ptr_value, ptr_value);    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCSymbolDictionary_GetItem__SWIG_1(swigCPtr, CString.getCPtr(key), value_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_value); Marshal.FreeHGlobal(ptr_value); value = (gc_smart_ptr == IntPtr.Zero) ? null : new CSymbol(gc_smart_ptr, true); 
 if (value != null) { CSymbol for_upcast = value; CSymbol.AutoUpcast(ref for_upcast); value = for_upcast; }  }
  }
}

  /// <summary>
  /// Arguments go through getCPtr; the returned Result owns its native object.
  /// </summary>
  public Result SetItem(CString key, CSymbol value) {
    Result ret = new Result(ModulePINVOKE.CStringCSymbolDictionary_SetItem(swigCPtr, CString.getCPtr(key), CSymbol.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No status returned; only a pending native exception reports failure.
  /// </summary>
  public void RemoveItem(CString key) {
    ModulePINVOKE.CStringCSymbolDictionary_RemoveItem(swigCPtr, CString.getCPtr(key));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CStringCSymbolDictionary_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native type id for this instance, comparable with Type.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStringCSymbolDictionary_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStringCSymbolDictionary_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStringCSymbolDictionary_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native text as an owning CString, not a string, passed through AutoUpcast.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStringCSymbolDictionary_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These three calls only forward to native code; Dispose calls none of them and they do not
  /// affect swigCMemOwn.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CStringCSymbolDictionary_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStringCSymbolDictionary_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CStringCSymbolDictionary_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetched from native code once, when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CStringCSymbolDictionary_Type_get();
}

}
