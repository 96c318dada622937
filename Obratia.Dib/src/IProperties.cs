/*
 * Wraps a native property container behind a managed handle: each public method forwards the
 * stored HandleRef and its arguments to a matching ModulePINVOKE entry point, then checks whether
 * that call left an exception pending and throws it before returning. Returned native pointers
 * become CString, CVariant, CByteArray, Result and similar wrappers, and a zero pointer is turned
 * into null. Out-parameters of wrapper type go through an 8-byte unmanaged cell that the native
 * call may fill and that the finally block reads and frees. Dispose and the finalizer share one
 * locked path that deletes the native object at most once, and only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable because the handle may own native memory; calling Dispose releases it at
/// a known point instead of whenever the finalizer runs.
/// </summary>
public class IProperties : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper; HandleRef keeps the wrapper reachable until a
  /// platform call using it returns, so the finalizer cannot delete the native object in the middle
  /// of a call. Reset to a zero pointer once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Protected so derived
  /// wrappers can read or change it; Dispose clears it before deleting so the delete happens only
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose or the finalizer will
  /// delete it, and passing false leaves the native object undeleted by this wrapper.
  /// </summary>
  public IProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps a possibly null wrapper for native calls: null maps to a zero pointer, so for example
  /// ToXml(null, uri, parent) sends a null properties pointer rather than throwing here.
  /// </summary>
  public static HandleRef getCPtr(IProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: Dispose(false) still deletes an owned native object, because the unmanaged
  /// pointer is the only resource this class holds.
  /// </summary>
  ~IProperties() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after the explicit release stops a second, redundant pass through
  /// Dispose(bool).
  /// </summary>
  public virtual void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on the instance so an explicit Dispose and the finalizer, or two threads disposing,
    // cannot both see the nonzero handle and delete it twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so even if that call throws, a later
          // Dispose only zeroes the handle and does not delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_IProperties(swigCPtr);
        }
        // Zeroing happens for owned and borrowed pointers alike, so any method called after
        // disposal passes a zero pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; otherwise the result is wrapped with
  /// true as the ownership argument. Wrapping comes before the pending-exception check, so a
  /// pointer returned alongside an error is already held by a wrapper when the exception
  /// propagates.
  /// </summary>
  public CString ToJson() {
    IntPtr cPtr = ModulePINVOKE.IProperties_ToJson__SWIG_0(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    // Passed by reference, so AutoUpcast can replace ret with a different wrapper object before it
    // is returned.
    CString.AutoUpcast(ref ret);
    // A failure on the native side is recorded as a pending exception rather than thrown across
    // the boundary; this check turns it into a managed throw. The same check follows every native
    // call in this class.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes JSON into the caller's stream instead of returning a string; a null stream becomes a
  /// zero pointer through getCPtr.
  /// </summary>
  public void ToJson(CStream stream) {
    ModulePINVOKE.IProperties_ToJson__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same shape as ToJson: a zero pointer gives null, otherwise an owned CString is returned.
  /// </summary>
  public CString ToYaml() {
    IntPtr cPtr = ModulePINVOKE.IProperties_ToYaml__SWIG_0(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ToYaml(CStream stream) {
    ModulePINVOKE.IProperties_ToYaml__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it uses no instance handle: it serialises a variant array under the given parent
  /// element. namespace_uri crosses as a plain managed string, while name crosses as a CString
  /// handle.
  /// </summary>
  public static Result ToXml(CVariantArray array, string namespace_uri, CString name, CXmlElement parent) {
    Result ret = new Result(ModulePINVOKE.IProperties_ToXml__SWIG_0(CVariantArray.getCPtr(array), namespace_uri, CString.getCPtr(name), CXmlElement.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static counterpart that takes the properties object explicitly, so it works with any
  /// IProperties, including null, which getCPtr turns into a zero pointer.
  /// </summary>
  public static Result ToXml(IProperties properties, string namespace_uri, CXmlElement parent) {
    Result ret = new Result(ModulePINVOKE.IProperties_ToXml__SWIG_1(IProperties.getCPtr(properties), namespace_uri, CXmlElement.getCPtr(parent)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance form returning the XML text; a zero pointer gives null.
  /// </summary>
  public CString ToXml() {
    IntPtr cPtr = ModulePINVOKE.IProperties_ToXml__SWIG_2(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stream form of ToXml, writing into the caller-supplied stream rather than returning text.
  /// </summary>
  public void ToXml(CStream stream) {
    ModulePINVOKE.IProperties_ToXml__SWIG_3(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// format is passed as a managed string; the formatted result comes back as an owned CString, or
  /// null for a zero pointer.
  /// </summary>
  public CString FormatString(string format) {
    IntPtr cPtr = ModulePINVOKE.IProperties_FormatString(swigCPtr, format);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike every other pointer-returning method here, this passes false as the second constructor
  /// argument, the argument this class's own constructor treats as the ownership flag.
  /// </summary>
  public CStringCVariantDictionary GetProperties() {
    IntPtr cPtr = ModulePINVOKE.IProperties_GetProperties(swigCPtr);
    CStringCVariantDictionary ret = (cPtr == IntPtr.Zero) ? null : new CStringCVariantDictionary(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPropertyCount() {
    int ret = ModulePINVOKE.IProperties_GetPropertyCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is forwarded unchanged, with no range check in this wrapper; a zero result pointer
  /// is returned as null.
  /// </summary>
  public CString GetPropertyName(int index) {
    IntPtr cPtr = ModulePINVOKE.IProperties_GetPropertyName(swigCPtr, index);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The PropertyName and CString overloads reach different native entry points; both forward the
  /// key handle, and a null key becomes a zero pointer.
  /// </summary>
  public bool ContainsProperty(PropertyName name) {
    bool ret = ModulePINVOKE.IProperties_ContainsProperty__SWIG_0(swigCPtr, PropertyName.getCPtr(name));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsProperty(CString name) {
    bool ret = ModulePINVOKE.IProperties_ContainsProperty__SWIG_1(swigCPtr, CString.getCPtr(name));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The outcome comes back as a Result wrapper built with the ownership flag set; only a pending
  /// native exception is thrown.
  /// </summary>
  public Result RemoveProperty(PropertyName name) {
    Result ret = new Result(ModulePINVOKE.IProperties_RemoveProperty__SWIG_0(swigCPtr, PropertyName.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result RemoveProperty(CString name) {
    Result ret = new Result(ModulePINVOKE.IProperties_RemoveProperty__SWIG_1(swigCPtr, CString.getCPtr(name)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; the overloads with an out parameter
  /// return a Result alongside the value instead.
  /// </summary>
  public CVariant GetProperty(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.IProperties_GetProperty__SWIG_0(swigCPtr, PropertyName.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CVariant GetProperty(CString name) {
    IntPtr cPtr = ModulePINVOKE.IProperties_GetProperty__SWIG_1(swigCPtr, CString.getCPtr(name));
    CVariant ret = (cPtr == IntPtr.Zero) ? null : new CVariant(cPtr, true);
    CVariant.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Out-parameter pattern: the native call receives the address of a pointer-sized cell and may
  /// store a value pointer there, and the managed side then wraps whatever was stored.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariant value) {
    // 8 bytes is enough for a pointer in both 32-bit and 64-bit processes; WriteIntPtr and
    // ReadIntPtr touch only the first IntPtr.Size bytes.
    IntPtr tmpOut7 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut7_h = new HandleRef(tmpOut7, tmpOut7);
    // Seeding the cell with zero means that if the native call stores nothing, the finally block
    // reads zero and sets value to null instead of wrapping whatever the fresh allocation held.
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut7, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_2(swigCPtr, PropertyName.getCPtr(name), tmpOut7_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Read before FreeHGlobal, because the cell must not be touched after it is freed.
      IntPtr finalptr_value7 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut7);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut7);
      if (finalptr_value7 == IntPtr.Zero) {
        value = null;
      } else {
        // Wrapped with true as the second argument, the same flag the direct-return overloads pass
        // for returned values.
        value = new CVariant(finalptr_value7, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Virtual, so a derived wrapper can override lookups by CString name; it uses the same
  /// zero-seeded cell as the PropertyName overload above.
  /// </summary>
  public virtual Result GetProperty(CString name, out CVariant value) {
    IntPtr tmpOut8 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut8_h = new HandleRef(tmpOut8, tmpOut8);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut8, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_3(swigCPtr, CString.getCPtr(name), tmpOut8_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr finalptr_value8 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut8);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut8);
      if (finalptr_value8 == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariant(finalptr_value8, true);
        CVariant.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// The description comes back through the out cell; if the cell still holds zero after the call,
  /// description is set to null.
  /// </summary>
  public Result GetPropertyDescription(PropertyName name, out CString description) {
    IntPtr tmpOut9 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut9_h = new HandleRef(tmpOut9, tmpOut9);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut9, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetPropertyDescription(swigCPtr, PropertyName.getCPtr(name), tmpOut9_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr finalptr_description = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut9);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut9);
      if (finalptr_description == IntPtr.Zero) {
        description = null;
      } else {
        description = new CString(finalptr_description, true);
        CString.AutoUpcast(ref description);
      }
    }
  }

  /// <summary>
  /// The value handle is forwarded as it is; a null CVariant becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_0(swigCPtr, PropertyName.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, matching the virtual CString GetProperty overload, so a derived wrapper can override
  /// both sides of name-based access.
  /// </summary>
  public virtual Result SetProperty(CString name, CVariant value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_1(swigCPtr, CString.getCPtr(name), CVariant.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPropertyDescription(PropertyName name, CString description) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetPropertyDescription__SWIG_0(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(description)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the CString overload, but the description is passed directly as a managed string.
  /// </summary>
  public Result SetPropertyDescription(PropertyName name, string description) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetPropertyDescription__SWIG_1(swigCPtr, PropertyName.getCPtr(name), description), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the byte-array property wrapped with the ownership flag set, or null for a zero
  /// pointer.
  /// </summary>
  public CByteArray GetByteArray(PropertyName name) {
    IntPtr cPtr = ModulePINVOKE.IProperties_GetByteArray__SWIG_0(swigCPtr, PropertyName.getCPtr(name));
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CByteArray GetByteArray(CString name) {
    IntPtr cPtr = ModulePINVOKE.IProperties_GetByteArray__SWIG_1(swigCPtr, CString.getCPtr(name));
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw-buffer form: the caller supplies data and its length; this wrapper neither allocates, pins
  /// nor frees the buffer, so the buffer must stay valid for the whole call.
  /// </summary>
  public virtual Result GetProperty(PropertyName name, int length, System.IntPtr data) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_4(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raw-buffer setter that pairs with the raw GetProperty; length and pointer are forwarded
  /// unchanged.
  /// </summary>
  public virtual Result SetProperty(PropertyName name, int length, System.IntPtr data) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_2(swigCPtr, PropertyName.getCPtr(name), length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes properties from another wrapper; passing null sends a zero pointer.
  /// </summary>
  public Result SetProperties(IProperties that) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperties__SWIG_0(swigCPtr, IProperties.getCPtr(that)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Dictionary form of SetProperties; the dictionary handle is forwarded unchanged, and null
  /// becomes a zero pointer.
  /// </summary>
  public Result SetProperties(CStringCVariantDictionary properties) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperties__SWIG_1(swigCPtr, CStringCVariantDictionary.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the only failure signal is the pending-exception check.
  /// </summary>
  public void ClearProperties() {
    ModulePINVOKE.IProperties_ClearProperties(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Value-type out parameters pass straight through as out arguments, so no unmanaged cell is
  /// needed, unlike the overloads that return wrapper types.
  /// </summary>
  public Result GetFourProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetFourProperty(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFourProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetFourProperty(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each typed getter from here on maps one primitive out type to its own native entry point, and
  /// the declared type of the caller's variable picks the overload: an int variable selects the int
  /// form, a double variable the double form.
  /// </summary>
  public Result GetProperty(PropertyName name, out bool value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_5(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out sbyte value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_6(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out byte value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_8(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out short value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_9(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ushort value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_10(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out int value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_11(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out uint value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_12(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out long value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_15(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out ulong value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_16(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out float value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_17(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperty(PropertyName name, out double value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_18(swigCPtr, PropertyName.getCPtr(name), out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a pointer-to-pointer wrapper built by the caller instead of an out parameter, so the
  /// caller supplies and owns the storage passed to the native side.
  /// </summary>
  public Result GetProperty(PropertyName name, SWIGTYPE_p_p_void value) {
    Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_p_void.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same zero-seeded cell pattern as the CVariant out overload; a stored pointer is wrapped as a
  /// CObjectSwigImpl with the ownership flag set.
  /// </summary>
  public Result GetProperty(PropertyName name, out CObjectSwigImpl value) {
    IntPtr tmpOut21 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut21_h = new HandleRef(tmpOut21, tmpOut21);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut21, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_20(swigCPtr, PropertyName.getCPtr(name), tmpOut21_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr finalptr_value21 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut21);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut21);
      if (finalptr_value21 == IntPtr.Zero) {
        value = null;
      } else {
        value = new CObjectSwigImpl(finalptr_value21, true);
        CObjectSwigImpl.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// The string arrives through the cell and is wrapped as a CString with the ownership flag set,
  /// or value is left null when the cell still holds zero.
  /// </summary>
  public Result GetProperty(PropertyName name, out CString value) {
    IntPtr tmpOut22 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut22_h = new HandleRef(tmpOut22, tmpOut22);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut22, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_21(swigCPtr, PropertyName.getCPtr(name), tmpOut22_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr finalptr_value22 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut22);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut22);
      if (finalptr_value22 == IntPtr.Zero) {
        value = null;
      } else {
        value = new CString(finalptr_value22, true);
        CString.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Byte-array variant of the cell pattern; a zero left in the cell gives a null value.
  /// </summary>
  public Result GetProperty(PropertyName name, out CByteArray value) {
    IntPtr tmpOut23 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut23_h = new HandleRef(tmpOut23, tmpOut23);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut23, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_22(swigCPtr, PropertyName.getCPtr(name), tmpOut23_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr finalptr_value23 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut23);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut23);
      if (finalptr_value23 == IntPtr.Zero) {
        value = null;
      } else {
        value = new CByteArray(finalptr_value23, true);
        CByteArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Nested property-set variant of the cell pattern; a stored pointer becomes a CProperties
  /// wrapper with the ownership flag set.
  /// </summary>
  public Result GetProperty(PropertyName name, out CProperties value) {
    IntPtr tmpOut24 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut24_h = new HandleRef(tmpOut24, tmpOut24);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut24, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_23(swigCPtr, PropertyName.getCPtr(name), tmpOut24_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr finalptr_value24 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut24);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut24);
      if (finalptr_value24 == IntPtr.Zero) {
        value = null;
      } else {
        value = new CProperties(finalptr_value24, true);
        CProperties.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// Variant-array form of the cell pattern, handled the same way as the overloads above.
  /// </summary>
  public Result GetProperty(PropertyName name, out CVariantArray value) {
    IntPtr tmpOut25 = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef tmpOut25_h = new HandleRef(tmpOut25, tmpOut25);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(tmpOut25, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.IProperties_GetProperty__SWIG_24(swigCPtr, PropertyName.getCPtr(name), tmpOut25_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr finalptr_value25 = System.Runtime.InteropServices.Marshal.ReadIntPtr(tmpOut25);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(tmpOut25);
      if (finalptr_value25 == IntPtr.Zero) {
        value = null;
      } else {
        value = new CVariantArray(finalptr_value25, true);
        CVariantArray.AutoUpcast(ref value);
      }
    }
  }

  /// <summary>
  /// The typed setters from here on pick the native entry point by the C# type of value: a literal
  /// 5 binds to the int overload and 5L to long, so cast explicitly, as in (byte)5, to use a
  /// narrower entry point.
  /// </summary>
  public Result SetProperty(PropertyName name, bool value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_3(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// char is the 16-bit C# char and goes to its own entry point, separate from sbyte and byte.
  /// </summary>
  public Result SetProperty(PropertyName name, char value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_4(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, sbyte value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_5(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, byte value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_6(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, short value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_7(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ushort value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_8(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, int value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_9(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, uint value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_10(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, long value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_13(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, ulong value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_14(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, float value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_15(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProperty(PropertyName name, double value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_16(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores a raw pointer value; this wrapper does not inspect what the pointer refers to or take
  /// ownership of it.
  /// </summary>
  public Result SetProperty(PropertyName name, System.IntPtr value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_17(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A managed string has its own entry point, separate from the CString and wide-character pointer
  /// overloads.
  /// </summary>
  public Result SetProperty(PropertyName name, string value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_18(swigCPtr, PropertyName.getCPtr(name), value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a wrapper around a wide-character pointer; its handle is unwrapped with getCPtr, so null
  /// becomes a zero pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, SWIGTYPE_p_wchar_t value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_19(swigCPtr, PropertyName.getCPtr(name), SWIGTYPE_p_wchar_t.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other wrapper setters, this one unwraps with GetInterfaceCPtr instead of getCPtr,
  /// and null is mapped to a zero pointer inline.
  /// </summary>
  public Result SetProperty(PropertyName name, CObject value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_20(swigCPtr, PropertyName.getCPtr(name), value == null ? new HandleRef(null, IntPtr.Zero) : value.GetInterfaceCPtr()), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the CString handle; use this overload or the managed-string one according to the type
  /// the caller already holds.
  /// </summary>
  public Result SetProperty(PropertyName name, CString value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_21(swigCPtr, PropertyName.getCPtr(name), CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the byte-array handle; a null array becomes a zero pointer.
  /// </summary>
  public Result SetProperty(PropertyName name, CByteArray value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_22(swigCPtr, PropertyName.getCPtr(name), CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores another property set under name; a null value becomes a zero pointer through getCPtr.
  /// </summary>
  public Result SetProperty(PropertyName name, CProperties value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_23(swigCPtr, PropertyName.getCPtr(name), CProperties.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the variant-array handle, matching the variant-array out getter above.
  /// </summary>
  public Result SetProperty(PropertyName name, CVariantArray value) {
    Result ret = new Result(ModulePINVOKE.IProperties_SetProperty__SWIG_24(swigCPtr, PropertyName.getCPtr(name), CVariantArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
