/*
 * Wraps a native property collection that can be built empty, built from another IProperties, or
 * parsed from a CStream of JSON or XML, and later filled with Read from a JSON value or XML
 * element. It passes its upcast pointer to the IProperties base, keeps its own pointer in swigCPtr
 * and rethrows native errors after each call. Dispose deletes through swigCPtr when owning and
 * then lets the base dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CProperties : IProperties, CObject {
  private HandleRef swigCPtr;

  public CProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the inherited swigCMemOwn before the native delete, so the base Dispose that follows
  /// does not see ownership.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CProperties_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static new void AutoUpcast(ref CProperties dibObject) {
  }

  /// <summary>
  /// Null input yields null; Acquire runs before the interface pointer is wrapped as owner, so the
  /// new wrapper's ownership rests on a reference of its own.
  /// </summary>
  public static CProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null; // aint going to happen, but to be safe
    dibObject.Acquire();
    CProperties upObject = new CProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upObject);
    return upObject;
  }


  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }


  /// <summary>
  /// Returns null when the native parser yields no object; otherwise the caller owns the result.
  /// AutoUpcast runs before the pending check, so a native error still surfaces as an exception.
  /// </summary>
  public static CProperties FromJson(CStream stream) {
    IntPtr cPtr = ModulePINVOKE.CProperties_FromJson(CStream.getCPtr(stream));
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CProperties FromXml(CStream stream) {
    IntPtr cPtr = ModulePINVOKE.CProperties_FromXml(CStream.getCPtr(stream));
    CProperties ret = (cPtr == IntPtr.Zero) ? null : new CProperties(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native collection from properties; a null argument reaches native code as a null
  /// pointer.
  /// </summary>
  public CProperties(IProperties properties) : this(ModulePINVOKE.new_CProperties__SWIG_2(IProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CProperties() : this(ModulePINVOKE.new_CProperties__SWIG_3(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CProperties_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Loads values into this collection from a parsed JSON value or an XML element; new hides the
  /// base versions, so which one runs depends on the static type of the reference.
  /// </summary>
  public new void Read(SWIGTYPE_p_Json__Value value) {
    ModulePINVOKE.CProperties_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Json__Value.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Read(CXmlElement element) {
    ModulePINVOKE.CProperties_Read__SWIG_1(swigCPtr, CXmlElement.getCPtr(element));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CProperties_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CProperties_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void Acquire() {
    ModulePINVOKE.CProperties_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new void Release() {
    ModulePINVOKE.CProperties_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public new int GetReferences() {
    int ret = ModulePINVOKE.CProperties_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native type identifier, read when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CProperties_Type_get();
}

}
