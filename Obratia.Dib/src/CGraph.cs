/*
 * Wraps a native graph of CGraphNode objects so managed code can build it, list its nodes, find a
 * shortest path and print it. Each method passes swigCPtr to a native entry point, then checks the
 * pending-exception slot so native errors are rethrown as managed exceptions. Owning wrappers
 * delete their native object in Dispose; borrowed ones never do.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CGraph : CObject, IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot collect the
  /// wrapper while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native graph. It is cleared before deletion, so a second
  /// Dispose or the finalizer cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CGraph(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGraph obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGraph() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on this wrapper so Dispose and the finalizer cannot race. Zeroing the handle
  /// makes any later Dispose skip deletion, and SuppressFinalize stops the finalizer from running
  /// it again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CGraph(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CGraph_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CGraph dibObject) {
    
  }

  /// <summary>
  /// Acquire runs before the new wrapper is built with ownership, so the wrapper gets its own
  /// reference instead of sharing the caller's. AutoUpcast is empty here, so the result stays a
  /// plain CGraph. Example: null in gives null out with no native call.
  /// </summary>
  public static CGraph Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CGraph dibObject_ = new CGraph(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibObject_);
    return dibObject_;
  }

  /// <summary>
  /// DebugProperties builds a fresh debug view on each read. The constructor after it builds a new
  /// owned graph from a node list.
  /// </summary>
  public Object DebugProperties { get { return Module.DebugProperties.Create (this); } } public CGraph(CGraphNodeList nodes) : this(ModulePINVOKE.new_CGraph__SWIG_0(CGraphNodeList.getCPtr(nodes)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CGraph() : this(ModulePINVOKE.new_CGraph__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddNode(CGraphNode node) {
    ModulePINVOKE.CGraph_AddNode(swigCPtr, CGraphNode.getCPtr(node));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveNode(CGraphNode node) {
    ModulePINVOKE.CGraph_RemoveNode(swigCPtr, CGraphNode.getCPtr(node));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CGraphNodeList GetNodes() {
    IntPtr cPtr = ModulePINVOKE.CGraph_GetNodes__SWIG_0(swigCPtr);
    CGraphNodeList ret = (cPtr == IntPtr.Zero) ? null : new CGraphNodeList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CGraphNodeList GetNodes(uint type) {
    IntPtr cPtr = ModulePINVOKE.CGraph_GetNodes__SWIG_1(swigCPtr, type);
    CGraphNodeList ret = (cPtr == IntPtr.Zero) ? null : new CGraphNodeList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The edge list comes back borrowed, so disposing it never frees the native list. A zero pointer
  /// yields null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t FindShortestPath(CGraphNode source, CGraphNode target) {
    IntPtr cPtr = ModulePINVOKE.CGraph_FindShortestPath(swigCPtr, CGraphNode.getCPtr(source), CGraphNode.getCPtr(target));
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__WFL__CGraphEdge_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void PrintGraphViz(string filename) {
    ModulePINVOKE.CGraph_PrintGraphViz__SWIG_0(swigCPtr, filename);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PrintGraphViz(CStream stream) {
    ModulePINVOKE.CGraph_PrintGraphViz__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CGraph_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CGraph_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual rather than override, so this method and ToString hide the Object members.
  /// Calls through an object reference do not reach the native versions.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CGraph_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CGraph_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CGraph_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CGraph_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CGraph_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
