/*
 * Wraps a native weighted directed graph of topology nodes so managed code can build it, query it
 * and search it through ModulePINVOKE calls. Each instance holds a native pointer in swigCPtr, and
 * every method passes that pointer to a matching native entry point. After each call, the method
 * checks for a native error that is waiting and throws it in managed code. Native memory is freed
 * only when swigCMemOwn is set, through Dispose or the finalizer, and at most once.
 */
namespace Obratia.Dib {
    using System;
    using System.Runtime.InteropServices;

    public class CWeightedDirectedGraphInherit : CObject, IDisposable {
        /// <summary>
        /// Native pointer wrapped in a HandleRef so this wrapper stays reachable while a native
        /// call is using the pointer; it is set to zero once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, this wrapper deletes the native graph on dispose; when false, the native
        /// object is left alone.
        /// </summary>
        protected bool swigCMemOwn;
        
        public CWeightedDirectedGraphInherit(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper yields a zero handle, so native code gets a null pointer instead of a
        /// managed NullReferenceException.
        /// </summary>
        public static HandleRef getCPtr(CWeightedDirectedGraphInherit obj) {
            if (obj is object) {
                return obj.swigCPtr;
            } else {
                return new HandleRef((object)null, IntPtr.Zero);
            }
        }
        
        /// <summary>
        /// A finalizer that runs only if Dispose was never called, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~CWeightedDirectedGraphInherit() {
            Dispose(false);
        }
        
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The lock keeps Dispose and the finalizer from running this block at the same time.
        /// Clearing swigCMemOwn before the delete call and zeroing the handle afterwards makes any
        /// later call find a zero handle and skip the block, so the native delete runs at most
        /// once. A non-owning wrapper also has its handle zeroed, but nothing is deleted.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        ModulePINVOKE.delete_CWeightedDirectedGraphInherit(swigCPtr);
                    }
                    swigCPtr = new HandleRef((object)null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Hidden from IntelliSense; it asks native code for this object's pointer viewed as a
        /// CObject, so it can be passed where a CObject is expected.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        HandleRef CObject.GetInterfaceCPtr() {
          return new HandleRef(this, ModulePINVOKE.CWeightedDirectedGraphInherit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
        }
        /// <summary>
        /// Creates a new native graph and marks this wrapper as its owner, so Dispose or the
        /// finalizer will delete it.
        /// </summary>
        public CWeightedDirectedGraphInherit() : this(ModulePINVOKE.new_CWeightedDirectedGraphInherit(), true) {
            // Native code records failures instead of throwing across the boundary. This check
            // raises the recorded exception here; each method below repeats it right after its
            // native call.
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void AddNode(CTopologyNode node) {
            ModulePINVOKE.CWeightedDirectedGraphInherit_AddNode(swigCPtr, CTopologyNode.getCPtr(node));
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void AddEdge(SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t edge) {
            ModulePINVOKE.CWeightedDirectedGraphInherit_AddEdge(swigCPtr, SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t.getCPtr(edge));
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Clear() {
            ModulePINVOKE.CWeightedDirectedGraphInherit_Clear(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Connect(CTopologyNode source, CTopologyNode target, CObject object_) {
            // A null object_ is sent as a zero handle. Otherwise its CObject interface pointer is
            // passed, not its raw wrapper pointer.
            ModulePINVOKE.CWeightedDirectedGraphInherit_Connect__SWIG_0(swigCPtr, CTopologyNode.getCPtr(source), CTopologyNode.getCPtr(target), object_ == null ? new HandleRef((object)null, IntPtr.Zero) : object_.GetInterfaceCPtr());
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Connect(CTopologyNode source, CTopologyNode target) {
            ModulePINVOKE.CWeightedDirectedGraphInherit_Connect__SWIG_1(swigCPtr, CTopologyNode.getCPtr(source), CTopologyNode.getCPtr(target));
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The weight goes to native code unchanged as a float; the overloads without a weight
        /// leave the edge weight to the native side.
        /// </summary>
        public void Connect(float weight, CTopologyNode source, CTopologyNode target, CObject object_) {
            ModulePINVOKE.CWeightedDirectedGraphInherit_Connect__SWIG_2(swigCPtr, weight, CTopologyNode.getCPtr(source), CTopologyNode.getCPtr(target), object_ == null ? new HandleRef((object)null, IntPtr.Zero) : object_.GetInterfaceCPtr());
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Connect(float weight, CTopologyNode source, CTopologyNode target) {
            ModulePINVOKE.CWeightedDirectedGraphInherit_Connect__SWIG_3(swigCPtr, weight, CTopologyNode.getCPtr(source), CTopologyNode.getCPtr(target));
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool Contains(CTopologyNode node) {
            bool ret = ModulePINVOKE.CWeightedDirectedGraphInherit_Contains__SWIG_0(swigCPtr, CTopologyNode.getCPtr(node));
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool Contains(SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t edge) {
            bool ret = ModulePINVOKE.CWeightedDirectedGraphInherit_Contains__SWIG_1(swigCPtr, SWIGTYPE_p_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t.getCPtr(edge));
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t GetOutputEdges(CTopologyNode node) {
            IntPtr cPtr = ModulePINVOKE.CWeightedDirectedGraphInherit_GetOutputEdges(swigCPtr, CTopologyNode.getCPtr(node));
            // A zero pointer becomes null. The wrapper is created with ownership false, so
            // disposing it does not delete the native edge list.
            SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t GetInputEdges(CTopologyNode node) {
            IntPtr cPtr = ModulePINVOKE.CWeightedDirectedGraphInherit_GetInputEdges(swigCPtr, CTopologyNode.getCPtr(node));
            // The same wrapping as GetOutputEdges: a null result for a zero pointer, and no
            // ownership of the native list.
            SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public CTopologyNodeEnumerator GetNodes() {
            IntPtr cPtr = ModulePINVOKE.CWeightedDirectedGraphInherit_GetNodes(swigCPtr);
            // Unlike the edge lists, this enumerator wrapper is created as owner, so disposing it
            // frees the native enumerator.
            CTopologyNodeEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CTopologyNodeEnumerator(cPtr, true);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int GetNodeCount() {
            int ret = ModulePINVOKE.CWeightedDirectedGraphInherit_GetNodeCount(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t GetEdges() {
            IntPtr cPtr = ModulePINVOKE.CWeightedDirectedGraphInherit_GetEdges(swigCPtr);
            // The edge enumerator is wrapped without ownership, unlike the node enumerator
            // returned by GetNodes.
            SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int GetEdgeCount() {
            int ret = ModulePINVOKE.CWeightedDirectedGraphInherit_GetEdgeCount(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t FindShortestPath(CTopologyNode source, CTopologyNode target) {
            IntPtr cPtr = ModulePINVOKE.CWeightedDirectedGraphInherit_FindShortestPath(swigCPtr, CTopologyNode.getCPtr(source), CTopologyNode.getCPtr(target));
            // The path comes back as an edge list. A zero pointer from native code becomes null,
            // and the wrapper does not own the list.
            SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CGraphEdgeT_Obratia__Dib__WFL__CTopologyNode_t_t(cPtr, false);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetCObjectType() {
            uint ret = ModulePINVOKE.CWeightedDirectedGraphInherit_GetCObjectType(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool IsType(uint type) {
            bool ret = ModulePINVOKE.CWeightedDirectedGraphInherit_IsType(swigCPtr, type);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// This has the same signature as object.GetHashCode but is declared virtual, not override,
        /// so it hides the base method; calls through an object reference still use
        /// object.GetHashCode.
        /// </summary>
        public virtual int GetHashCode() {
            int ret = ModulePINVOKE.CWeightedDirectedGraphInherit_GetHashCode(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// It returns CString, so it is a new method beside object.ToString, not an override of it.
        /// The returned string is owned by its wrapper.
        /// </summary>
        public virtual CString ToString() {
            IntPtr cPtr = ModulePINVOKE.CWeightedDirectedGraphInherit_ToString(swigCPtr);
            CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
            // The reference is passed by ref, so AutoUpcast may replace it before the
            // pending-exception check.
            CString.AutoUpcast(ref ret);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Forwards to the native Acquire call; together with Release and GetReferences it works
        /// with a count kept on the native object, separate from swigCMemOwn.
        /// </summary>
        public void Acquire() {
            ModulePINVOKE.CWeightedDirectedGraphInherit_Acquire(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Release() {
            ModulePINVOKE.CWeightedDirectedGraphInherit_Release(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public int GetReferences() {
            int ret = ModulePINVOKE.CWeightedDirectedGraphInherit_GetReferences(swigCPtr);
            if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }

}
