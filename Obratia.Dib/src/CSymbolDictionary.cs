/*
 * Wraps a native dictionary that maps names, given as .NET strings or CString, to CSymbol values.
 * It offers get, set and remove, views of its names and symbols, and a conversion to CProperties.
 * The wrapper keeps two pointers: its own for dictionary calls, and an upcast pointer given to the
 * CStringCSymbolDictionary base. Disposal therefore deletes through the derived pointer first and
 * then lets the base run. Each call checks SWIGPendingException afterwards and rethrows native
 * errors.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CSymbolDictionary : CStringCSymbolDictionary {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CSymbolDictionary_SWIGUpcast; this class keeps the
  /// unconverted one for its own calls.
  /// </summary>
  public CSymbolDictionary(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSymbolDictionary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSymbolDictionary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited ownership flag is cleared before delete, so it already reads false by the time
  /// base.Dispose runs inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSymbolDictionary(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CSymbolDictionary dibObject) {
  }

  public static CSymbolDictionary Upcast( CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CSymbolDictionary objectTyped = new CSymbolDictionary(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref objectTyped);
    return objectTyped;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates and owns a fresh native dictionary; the pending check throws only after the wrapper
  /// exists.
  /// </summary>
  public CSymbolDictionary() : this(ModulePINVOKE.new_CSymbolDictionary(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CProperties ToProperties() {
    IntPtr cPtr = ModulePINVOKE.CSymbolDictionary_ToProperties(swigCPtr);
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    CProperties.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSymbol GetSymbol(string name) {
    IntPtr cPtr = ModulePINVOKE.CSymbolDictionary_GetSymbol__SWIG_0(swigCPtr, name);
    // A zero pointer from the lookup becomes null. Any other result is a new owning wrapper, so
    // each call gives a separate object that must be disposed.
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CSymbol GetSymbol(CString name) {
    IntPtr cPtr = ModulePINVOKE.CSymbolDictionary_GetSymbol__SWIG_1(swigCPtr, CString.getCPtr(name));
    CSymbol ret = (cPtr == IntPtr.Zero) ? null : new CSymbol(cPtr, true);
    CSymbol.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSymbol(string name, CSymbol symbol) {
    // A null symbol reaches native code as a zero handle through getCPtr; the CString overload
    // below does the same for a null name.
    ModulePINVOKE.CSymbolDictionary_SetSymbol__SWIG_0(swigCPtr, name, CSymbol.getCPtr(symbol));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSymbol(CString name, CSymbol symbol) {
    ModulePINVOKE.CSymbolDictionary_SetSymbol__SWIG_1(swigCPtr, CString.getCPtr(name), CSymbol.getCPtr(symbol));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveSymbol(string name) {
    // Both overloads forward the name unchanged; what happens for an absent name is decided
    // natively and surfaces only through the pending-exception check.
    ModulePINVOKE.CSymbolDictionary_RemoveSymbol__SWIG_0(swigCPtr, name);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveSymbol(CString name) {
    ModulePINVOKE.CSymbolDictionary_RemoveSymbol__SWIG_1(swigCPtr, CString.getCPtr(name));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t GetNames() {
    IntPtr cPtr = ModulePINVOKE.CSymbolDictionary_GetNames(swigCPtr);
    // The wrapper is built with cMemoryOwn false, so disposing it does not delete the native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CString_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t GetSymbols() {
    IntPtr cPtr = ModulePINVOKE.CSymbolDictionary_GetSymbols(swigCPtr);
    // As with GetNames, the returned wrapper does not own the native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CSymbol_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
