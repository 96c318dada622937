/*
 * Wraps a native graph node that carries properties, a type number, an optional CObject payload, a
 * display color and label, and lists of input and output edges. Its constructor hands the base
 * CProperties an upcast pointer and keeps the node pointer for its own calls. Dispose releases the
 * node handle before letting the base release its own. Every call ends with the pending-exception
 * check, so native errors surface as managed exceptions.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CGraphNode : CProperties {
  /// <summary>
  /// Node-typed pointer used for node calls; the base holds the pointer converted to CProperties.
  /// </summary>
  private HandleRef swigCPtr;

  public CGraphNode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CGraphNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraphNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Falls back to Dispose when the wrapper is collected without being disposed.
  /// </summary>
  ~CGraphNode() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership before deleting, so a repeated Dispose or the finalizer cannot delete twice.
  /// It then calls base.Dispose so the base wrapper drops its handle too.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraphNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The properties are passed as a native IProperties pointer, or as a zero handle when null.
  /// </summary>
  public CGraphNode(uint type, IProperties properites) : this(ModulePINVOKE.new_CGraphNode__SWIG_0(type, IProperties.getCPtr(properites)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CGraphNode(uint type) : this(ModulePINVOKE.new_CGraphNode__SWIG_1(type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The payload is passed by its CObject interface pointer. A null payload becomes a zero handle
  /// rather than a null dereference.
  /// </summary>
  public CGraphNode(CObject payload) : this(ModulePINVOKE.new_CGraphNode__SWIG_2(payload == null ? new HandleRef(null, IntPtr.Zero) : payload.GetInterfaceCPtr()), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CGraphNode() : this(ModulePINVOKE.new_CGraphNode__SWIG_3(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both edge-list getters return borrowed wrappers: disposing them frees nothing native, and a
  /// zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t GetInputEdges() {
    IntPtr cPtr = ModulePINVOKE.CGraphNode_GetInputEdges(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t GetOutputEdges() {
    IntPtr cPtr = ModulePINVOKE.CGraphNode_GetOutputEdges(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edges arrive as opaque pointer wrappers, and the input and output lists are edited by separate
  /// calls.
  /// </summary>
  public void AddInputEdge(SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge edge) {
    ModulePINVOKE.CGraphNode_AddInputEdge(swigCPtr, SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge.getCPtr(edge));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveInputEdge(SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge edge) {
    ModulePINVOKE.CGraphNode_RemoveInputEdge(swigCPtr, SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge.getCPtr(edge));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddOutputEdge(SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge edge) {
    ModulePINVOKE.CGraphNode_AddOutputEdge(swigCPtr, SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge.getCPtr(edge));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveOutputEdge(SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge edge) {
    ModulePINVOKE.CGraphNode_RemoveOutputEdge(swigCPtr, SWIGTYPE_p_Obratia__Dib__WFL__CGraphEdge.getCPtr(edge));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetColor(CString color) {
    ModulePINVOKE.CGraphNode_SetColor__SWIG_0(swigCPtr, CString.getCPtr(color));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string overload marshals a managed string directly, so no CString wrapper is needed.
  /// SetLabel has the same pair of overloads.
  /// </summary>
  public void SetColor(string color) {
    ModulePINVOKE.CGraphNode_SetColor__SWIG_1(swigCPtr, color);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned CString is owned, so disposing it frees the native string. AutoUpcast may replace
  /// it through its ref argument.
  /// </summary>
  public CString GetColor() {
    IntPtr cPtr = ModulePINVOKE.CGraphNode_GetColor(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabel(CString label) {
    ModulePINVOKE.CGraphNode_SetLabel__SWIG_0(swigCPtr, CString.getCPtr(label));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLabel(string label) {
    ModulePINVOKE.CGraphNode_SetLabel__SWIG_1(swigCPtr, label);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetLabel() {
    IntPtr cPtr = ModulePINVOKE.CGraphNode_GetLabel(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors the payload constructor: null is sent as a zero handle, otherwise the interface
  /// pointer is sent.
  /// </summary>
  public void SetPayload(CObject payload) {
    ModulePINVOKE.CGraphNode_SetPayload(swigCPtr, payload == null ? new HandleRef(null, IntPtr.Zero) : payload.GetInterfaceCPtr());
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a borrowed CObjectSwigImpl typed as CObject, so disposing it never deletes the
  /// payload. A zero pointer gives null.
  /// </summary>
  public CObject GetPayload() {
    IntPtr cPtr = ModulePINVOKE.CGraphNode_GetPayload(swigCPtr);
    CObjectSwigImpl ret = (cPtr == IntPtr.Zero) ? null : new CObjectSwigImpl(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
