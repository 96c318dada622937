/*
 * Wraps a native symbol object behind a HandleRef so managed code can create symbols from an
 * indexer or from container and signal readers and writers. Managed code can then read a symbol's
 * value as a boolean, double, long, time code, string or dictionary. Every call passes the stored
 * pointer to ModulePINVOKE, then checks SWIGPendingException and rethrows any error the native
 * side recorded. One flag tracks ownership: only an owning wrapper deletes the native object on
 * Dispose or finalization. Upcast pairs a native Acquire with the ownership it gives to a new
 * wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSymbol : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this wrapper; it is reset to zero after disposal, so later Dispose calls
  /// skip the delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected so derived wrappers can
  /// clear it in their own Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public CSymbol(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSymbol obj) {
    // A null wrapper maps to a zero handle, which lets callers pass null straight through to
    // native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSymbol() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make repeat or concurrent calls harmless, because only the
  /// first call sees a nonzero handle. The flag is cleared before delete, so this wrapper never
  /// deletes the object twice. A non-owning wrapper just forgets the pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSymbol(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() { return new HandleRef(this, ModulePINVOKE.CSymbol_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }

  /// <summary>
  /// The body is empty, so callers' calls to it leave the reference as it was.
  /// </summary>
  public static void AutoUpcast(ref CSymbol dibObject) {
  }

  public static CSymbol Upcast( CObject dibObject)
  {
    if (dibObject == null) return null;
    // Acquire is taken on the source before a second wrapper is built that owns the interface
    // pointer, pairing the extra reference with that ownership.
    dibObject.Acquire();
    CSymbol objectTyped = new CSymbol(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref objectTyped);
    return objectTyped;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public static CSymbol CreateSymbol(CIndexer indexer) {
    // A zero pointer from the native factory becomes null; any other pointer becomes an owned
    // wrapper. The pending-exception check runs after wrapping, so a throw leaves that wrapper to
    // the finalizer. The four overloads below follow the same steps.
    IntPtr cPtr = ModulePINVOKE.CSymbol_CreateSymbol__SWIG_0(CIndexer.getCPtr(indexer));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSymbol CreateSymbol(CContainerReader reader) {
    IntPtr cPtr = ModulePINVOKE.CSymbol_CreateSymbol__SWIG_1(CContainerReader.getCPtr(reader));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSymbol CreateSymbol(CContainerWriter writer) {
    IntPtr cPtr = ModulePINVOKE.CSymbol_CreateSymbol__SWIG_2(CContainerWriter.getCPtr(writer));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSymbol CreateSymbol(CSignalReader reader) {
    IntPtr cPtr = ModulePINVOKE.CSymbol_CreateSymbol__SWIG_3(CSignalReader.getCPtr(reader));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSymbol CreateSymbol(CSignalWriter writer) {
    IntPtr cPtr = ModulePINVOKE.CSymbol_CreateSymbol__SWIG_4(CSignalWriter.getCPtr(writer));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ToBoolean() {
    bool ret = ModulePINVOKE.CSymbol_ToBoolean(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double ToDouble() {
    double ret = ModulePINVOKE.CSymbol_ToDouble(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long ToInt64() {
    long ret = ModulePINVOKE.CSymbol_ToInt64(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTimeCode ToTimeCode() {
    // Unlike the pointer results, the time code is wrapped without a zero check and is always
    // owned.
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CSymbol_ToTimeCode(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is declared without override, so it hides object.ToString. Code holding the symbol as
  /// object gets the default string, not this native one.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSymbol_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSymbolDictionary ToDictionary() {
    IntPtr cPtr = ModulePINVOKE.CSymbol_ToDictionary(swigCPtr);
    CSymbolDictionary ret = (cPtr == IntPtr.Zero) ? null : new CSymbolDictionary(cPtr, true);
    CSymbolDictionary.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSymbol_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSymbol_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This also hides object.GetHashCode rather than overriding it, so hash-based collections
  /// calling through object use the managed default hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSymbol_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Upcast calls this on its source object before giving ownership to a new wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSymbol_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSymbol_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSymbol_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type id, read once when the class is first initialized; compare it against
  /// GetCObjectType or pass it to IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSymbol_Type_get();
}

}
