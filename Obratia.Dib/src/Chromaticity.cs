/*
 * Wraps a native structure of three float components, x, y and z, and forwards every property read
 * and write straight to native memory. Nothing is cached on the managed side. It is a standalone
 * disposable wrapper with its own finalizer and ownership flag, outside the CObject hierarchy.
 */
namespace Obratia.Dib {
public
class Chromaticity : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Chromaticity(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(Chromaticity obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This runs only when Dispose was not called; an owned native structure is still deleted because
  /// the cleanup ignores the argument.
  /// </summary>
  ~Chromaticity() {
    Dispose(false);
  }

  public void Dispose()
{
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // The flag is cleared before the delete, so a later Dispose call finds no ownership and
        // does nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Chromaticity(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  public float x {
    set {
      // Each set writes through to native memory immediately, and each get reads back from there.
      ModulePINVOKE.Chromaticity_x_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.Chromaticity_x_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float y {
    set {
      ModulePINVOKE.Chromaticity_y_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.Chromaticity_y_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float z {
    set {
      ModulePINVOKE.Chromaticity_z_set(swigCPtr, value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = ModulePINVOKE.Chromaticity_z_get(swigCPtr);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Chromaticity() : this(ModulePINVOKE.new_Chromaticity__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only x and y are given here; z holds whatever the native constructor sets, which can be read
  /// through the z property.
  /// </summary>
  public Chromaticity(float x, float y) : this(ModulePINVOKE.new_Chromaticity__SWIG_1(x, y), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
