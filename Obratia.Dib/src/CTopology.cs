namespace Obratia.Dib {

public class CTopology : CWeightedDirectedGraphInherit {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CTopology(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTopology_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CTopology obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTopology(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTopology dibObject) {
  }

  new public static CTopology Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTopology _out = new CTopology(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref _out);
    return _out;
  }

  public
#if SWIG_CALL_DYNAMIC
dynamic
#else
object
#endif
 DebugProperties => Module.DebugProperties.Create(this);
  public CTopology() : this(ModulePINVOKE.new_CTopology(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
  public void Connect(CTopologyNode source, int track, CTopologyNode target, CProperties properties) {
    ModulePINVOKE.CTopology_Connect__SWIG_0(swigCPtr, CTopologyNode.getCPtr(source), track, CTopologyNode.getCPtr(target), CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Connect(CTopologyNode source, int track, CTopologyNode target) {
    ModulePINVOKE.CTopology_Connect__SWIG_1(swigCPtr, CTopologyNode.getCPtr(source), track, CTopologyNode.getCPtr(target));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void WriteManifest(string filename) {
    ModulePINVOKE.CTopology_WriteManifest__SWIG_0(swigCPtr, filename);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void WriteManifest(CStream stream) {
    ModulePINVOKE.CTopology_WriteManifest__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PrintGraphViz(string filename) {
    ModulePINVOKE.CTopology_PrintGraphViz__SWIG_0(swigCPtr, filename);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PrintGraphViz(CStream stream) {
    ModulePINVOKE.CTopology_PrintGraphViz__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
