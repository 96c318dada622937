/*
 * Exposes a native dictionary from CString keys to CSymbol values… wait, this is the first file:
 * exposes a native dictionary from CString keys to CInventoryCatalogEntryList values as a managed
 * class whose members forward to matching ModulePINVOKE functions on the held native pointer.
 * After each native call the wrapper checks ModulePINVOKE.SWIGPendingException and rethrows any
 * error the native side recorded, so a result is returned only when nothing is pending. Returned
 * native objects are wrapped as owning or non-owning depending on the call, and out-parameters
 * travel through small unmanaged slots freed in finally blocks. Dispose and the finalizer share
 * one path that deletes the native dictionary only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStringCInventoryCatalogEntryListDictionary : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this instance as holder, which keeps the wrapper reachable for the
  /// length of each native call; replaced by a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose later deletes it, so pass
  /// true only for a pointer this wrapper alone should free.
  /// </summary>
  public CStringCInventoryCatalogEntryListDictionary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which is how null keys or values reach the native
  /// functions as null pointers.
  /// </summary>
  public static HandleRef getCPtr(CStringCInventoryCatalogEntryListDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: Dispose(false) still deletes an owned native dictionary if Dispose was never
  /// called.
  /// </summary>
  ~CStringCInventoryCatalogEntryListDictionary() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize after the release stops the finalizer from repeating the work; it would find
  /// a zero handle anyway.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle zeroed after it, so a second
  /// Dispose, or the finalizer, finds a zero handle and does nothing. A non-owning wrapper only
  /// drops its handle. The disposing argument is not consulted, so both paths behave alike.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStringCInventoryCatalogEntryListDictionary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// True while this wrapper must delete the native dictionary on Dispose; set by the constructor
  /// and cleared as soon as deletion is issued.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Explicit CObject member: asks native code for the CObject view of the same object and pairs it
  /// with this instance as holder.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Creates a new native dictionary owned by this wrapper; the pending-exception check runs after
  /// the chained constructor has already stored the pointer.
  /// </summary>
  public CStringCInventoryCatalogEntryListDictionary() : this(ModulePINVOKE.new_CStringCInventoryCatalogEntryListDictionary(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each method below follows the same pattern: make the native call, then throw any pending
  /// native exception, discarding ret when the native side failed.
  /// </summary>
  public int GetCount() {
    int ret = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The key list is wrapped with false for ownership, so this call hands the caller no native list
  /// to free; a zero pointer becomes null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t GetKeys() {
    IntPtr cPtr = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetKeys(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same non-owning wrapping as GetKeys, applied to the list of value lists.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t GetValues() {
    IntPtr cPtr = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetValues(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CListT_Obratia__Dib__CInventoryCatalogEntry_t_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Result wrapper owns its native result object; a null key or value arrives natively as a
  /// null pointer through getCPtr.
  /// </summary>
  public Result AddItem(CString key, CInventoryCatalogEntryList value) {
    Result ret = new Result(ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_AddItem(swigCPtr, CString.getCPtr(key), CInventoryCatalogEntryList.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsKey(CString key) {
    bool ret = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_ContainsKey(swigCPtr, CString.getCPtr(key));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned CString owns its native object; AutoUpcast takes ret by reference, may replace
  /// it, and is called even when ret is null.
  /// </summary>
  public CString GetKey(int index) {
    IntPtr cPtr = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetKey__SWIG_0(swigCPtr, index);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetKey(int index, out CString key) {
    // An 8-byte unmanaged slot is zeroed and handed to native code, which may write a key pointer
    // into it; if nothing is written, key comes out null.
    IntPtr ptr_key; ptr_key = Marshal.AllocHGlobal(8); HandleRef key_ref = new HandleRef(ptr_key, ptr_key);    Marshal.WriteIntPtr(ptr_key, IntPtr.Zero);
    // The finally block reads the slot, frees it and assigns key on both the normal and the
    // exception path, so the slot is released and the out parameter is set; a non-zero pointer
    // becomes an owning CString.
    try {
    Result ret = new Result(ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetKey__SWIG_1(swigCPtr, index, key_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_key); Marshal.FreeHGlobal(ptr_key); key = (gc_smart_ptr == IntPtr.Zero) ? null : new CString(gc_smart_ptr, true); 
 // Only a non-null key goes through AutoUpcast, via a temporary whose possibly replaced reference
 // is stored back into key.
 if (key != null) { CString for_upcast = key; CString.AutoUpcast(ref for_upcast); key = for_upcast; }  }
  }
}

  /// <summary>
  /// Unlike GetValues, the value list returned here is an owning wrapper; no upcast step is applied
  /// to CInventoryCatalogEntryList.
  /// </summary>
  public CInventoryCatalogEntryList GetValue(int index) {
    IntPtr cPtr = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetValue__SWIG_0(swigCPtr, index);
    CInventoryCatalogEntryList ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntryList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetValue(int index, out CInventoryCatalogEntryList value) {
    // Same slot scheme as GetKey(int, out): zeroed slot, read and freed in finally, non-zero
    // wrapped as an owning CInventoryCatalogEntryList, zero giving null.
    IntPtr ptr_value; ptr_value = Marshal.AllocHGlobal(8); HandleRef value_ref = new HandleRef(ptr_value, ptr_value);    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetValue__SWIG_1(swigCPtr, index, value_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_value); Marshal.FreeHGlobal(ptr_value); value = (gc_smart_ptr == IntPtr.Zero) ? null : new CInventoryCatalogEntryList(gc_smart_ptr, true);  }
  }
}

  public Result GetKeyAndValue(int index, out CString key, out CInventoryCatalogEntryList value) {
    // Two independent slots; the finally frees the key slot, then the value slot, and assigns both
    // outs. Example: if native code fills only the key slot, key is a CString and value is null.
    IntPtr ptr_key; ptr_key = Marshal.AllocHGlobal(8); HandleRef key_ref = new HandleRef(ptr_key, ptr_key);    Marshal.WriteIntPtr(ptr_key, IntPtr.Zero);
    IntPtr ptr_value; ptr_value = Marshal.AllocHGlobal(8); HandleRef value_ref = new HandleRef(ptr_value, ptr_value);    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetKeyAndValue(swigCPtr, index, key_ref, value_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_key); Marshal.FreeHGlobal(ptr_key); key = (gc_smart_ptr == IntPtr.Zero) ? null : new CString(gc_smart_ptr, true); 
 if (key != null) { CString for_upcast = key; CString.AutoUpcast(ref for_upcast); key = for_upcast; }  }
    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_value); Marshal.FreeHGlobal(ptr_value); value = (gc_smart_ptr == IntPtr.Zero) ? null : new CInventoryCatalogEntryList(gc_smart_ptr, true);  }
  }
}

  /// <summary>
  /// Lookup by key; a zero pointer from native code becomes null, anything else an owning wrapper.
  /// </summary>
  public CInventoryCatalogEntryList GetItem(CString key) {
    IntPtr cPtr = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetItem__SWIG_0(swigCPtr, CString.getCPtr(key));
    CInventoryCatalogEntryList ret = (cPtr == IntPtr.Zero) ? null : new CInventoryCatalogEntryList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetItem(CString key, out CInventoryCatalogEntryList value) {
    // Same value-slot handling as GetValue(int, out), keyed by CString; the Result carries the
    // native status while value may still be null.
    IntPtr ptr_value; ptr_value = Marshal.AllocHGlobal(8); HandleRef value_ref = new HandleRef(ptr_value, ptr_value);    Marshal.WriteIntPtr(ptr_value, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetItem__SWIG_1(swigCPtr, CString.getCPtr(key), value_ref), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {    { IntPtr gc_smart_ptr;     gc_smart_ptr = Marshal.ReadIntPtr(ptr_value); Marshal.FreeHGlobal(ptr_value); value = (gc_smart_ptr == IntPtr.Zero) ? null : new CInventoryCatalogEntryList(gc_smart_ptr, true);  }
  }
}

  public Result SetItem(CString key, CInventoryCatalogEntryList value) {
    // Both arguments pass through getCPtr, and the returned Result owns its native object, as in
    // AddItem.
    Result ret = new Result(ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_SetItem(swigCPtr, CString.getCPtr(key), CInventoryCatalogEntryList.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns no status; failure shows only as a pending native exception thrown here.
  /// </summary>
  public void RemoveItem(CString key) {
    ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_RemoveItem(swigCPtr, CString.getCPtr(key));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_Clear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native type id of this object, comparable with the static Type field.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CString wrapper rather than a string, run through AutoUpcast as in
  /// GetKey(int).
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences only forward to native code; Dispose calls none of them, so
  /// they work apart from swigCMemOwn.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during type initialization and kept for the process lifetime.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CStringCInventoryCatalogEntryListDictionary_Type_get();
}

}
