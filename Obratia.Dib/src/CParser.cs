/*
 * Wraps a native parser object behind a handle so managed code can parse a file or a text
 * statement into a CTopology, list its symbols and create symbols from readers, writers and
 * indexers. Each method passes swigCPtr to a ModulePINVOKE entry point, wraps any non-null
 * returned pointer in a managed object that owns it, and then rethrows any exception the native
 * side left pending. The explicit Dispose and the finalizer share Dispose(bool), which deletes the
 * native object only when swigCMemOwn is set. Acquire, Release and GetReferences manage a native
 * reference count, and a single static log callback is shared by all parsers.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {

public class CParser : CObject, IDisposable {
  /// <summary>
  /// Native object handle; it is reset to a zero handle after disposal, so any later call passes a
  /// null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native object on disposal; protected so derived wrappers
  /// can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; pass cMemoryOwn true only when this wrapper alone is
  /// responsible for deleting it.
  /// </summary>
  public CParser(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
  /// this code throwing.
  /// </summary>
  public static HandleRef getCPtr(CParser obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
  /// </summary>
  ~CParser() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes an explicit Dispose against the finalizer; the flag is cleared before
    // the delete call so the native object is deleted at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CParser(swigCPtr);
        }
        // The handle is zeroed even for non-owned objects, so a second Dispose does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CParser_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable")]
  public delegate void LogCallback(IntPtr message);

  // Holds the registered callback so it stays alive while native code may still invoke it.
  private static CParser.LogCallback logCallback;

  /// <summary>
  /// Replaces any earlier callback for all parsers; the message arrives as a raw IntPtr that the
  /// callback must marshal itself.
  /// </summary>
  public static void SetLogCallback(CParser.LogCallback callback) {
    logCallback = callback;
    ModulePINVOKE.CParser_SetLogCallback(callback);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native parser that this wrapper owns.
  /// </summary>
  public CParser() : this(ModulePINVOKE.new_CParser(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero result becomes null; otherwise the topology is wrapped as owner, and AutoUpcast may
  /// swap it for a more derived wrapper through the ref parameter.
  /// </summary>
  public CTopology ParseFile(CString filename, CStringCVariantDictionary symbols) {
    IntPtr cPtr = ModulePINVOKE.CParser_ParseFile__SWIG_0(swigCPtr, CString.getCPtr(filename), CStringCVariantDictionary.getCPtr(symbols));
    CTopology ret = (cPtr == IntPtr.Zero) ? null : new CTopology(cPtr, true);
    CTopology.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above, but passes no symbol dictionary.
  /// </summary>
  public CTopology ParseFile(CString filename) {
    IntPtr cPtr = ModulePINVOKE.CParser_ParseFile__SWIG_1(swigCPtr, CString.getCPtr(filename));
    CTopology ret = (cPtr == IntPtr.Zero) ? null : new CTopology(cPtr, true);
    CTopology.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parses statement text instead of a file; null and ownership handling match ParseFile.
  /// </summary>
  public CTopology ParseString(CString statement, CStringCVariantDictionary symbols) {
    IntPtr cPtr = ModulePINVOKE.CParser_ParseString__SWIG_0(swigCPtr, CString.getCPtr(statement), CStringCVariantDictionary.getCPtr(symbols));
    CTopology ret = (cPtr == IntPtr.Zero) ? null : new CTopology(cPtr, true);
    CTopology.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTopology ParseString(CString statement) {
    IntPtr cPtr = ModulePINVOKE.CParser_ParseString__SWIG_1(swigCPtr, CString.getCPtr(statement));
    CTopology ret = (cPtr == IntPtr.Zero) ? null : new CTopology(cPtr, true);
    CTopology.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned dictionary is owned by the caller's wrapper and deleted when that wrapper is
  /// disposed.
  /// </summary>
  public CSymbolDictionary GetSymbols() {
    IntPtr cPtr = ModulePINVOKE.CParser_GetSymbols(swigCPtr);
    CSymbolDictionary ret = (cPtr == IntPtr.Zero) ? null : new CSymbolDictionary(cPtr, true);
    CSymbolDictionary.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each CreateSymbol overload maps to its own native entry point by argument type; a bare null
  /// argument is ambiguous among them at compile time.
  /// </summary>
  public CSymbol CreateSymbol(CIndexer indexer) {
    IntPtr cPtr = ModulePINVOKE.CParser_CreateSymbol__SWIG_0(swigCPtr, CIndexer.getCPtr(indexer));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSymbol CreateSymbol(CContainerReader reader) {
    IntPtr cPtr = ModulePINVOKE.CParser_CreateSymbol__SWIG_1(swigCPtr, CContainerReader.getCPtr(reader));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSymbol CreateSymbol(CContainerWriter writer) {
    IntPtr cPtr = ModulePINVOKE.CParser_CreateSymbol__SWIG_2(swigCPtr, CContainerWriter.getCPtr(writer));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSymbol CreateSymbol(CSignalReader reader) {
    IntPtr cPtr = ModulePINVOKE.CParser_CreateSymbol__SWIG_3(swigCPtr, CSignalReader.getCPtr(reader));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSymbol CreateSymbol(CSignalWriter writer) {
    IntPtr cPtr = ModulePINVOKE.CParser_CreateSymbol__SWIG_4(swigCPtr, CSignalWriter.getCPtr(writer));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare the result with static Type fields such as CPeakAnalysis.Type.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CParser_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CParser_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides Object.GetHashCode, and calls made through an
  /// object reference still use the default hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CParser_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides Object.ToString and returns an owned native CString rather than a .NET string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CParser_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release change the native reference count, and GetReferences reads its current
  /// value.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CParser_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CParser_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CParser_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
