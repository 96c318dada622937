/*
 * Wraps a native host memory context so managed code can ask it for linear or pixel data
 * references. Each instance keeps its own handle to the native object alongside the base-class
 * handle. A shared ownership flag decides whether disposal deletes the native object. After every
 * native call the pending-exception slot is checked, so errors recorded natively are thrown as
 * managed exceptions.
 */
namespace Obratia.Dib {
public
class CHostMemoryContext : CMemoryContext {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to its own type, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  public CHostMemoryContext(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CHostMemoryContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CHostMemoryContext obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        // Clearing the shared ownership flag before the delete means a second Dispose, or the base
        // call below, finds it false and does not delete the same object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CHostMemoryContext(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  // neccessary  because C# doesn't have downcasting
  public static void AutoUpcast(ref CHostMemoryContext dibObject) {
}

  public static CHostMemoryContext Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source object is acquired before the wrapper below is built as owner of the same native
    // object, so that ownership matches an added acquisition.
    dibObject.Acquire();
    CHostMemoryContext ret = new CHostMemoryContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {
    return ((System.ComponentModel.ICustomTypeDescriptor)Module.DebugProperties.Create(this));
  } }
  public CHostMemoryContext() : this(ModulePINVOKE.new_CHostMemoryContext__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CHostMemoryContext_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CLinearDataReference CreateDataReference(int length) {
    System.IntPtr cPtr = ModulePINVOKE.CHostMemoryContext_CreateDataReference__SWIG_0(swigCPtr, length);
    // A zero native pointer yields null; otherwise the caller owns the returned reference and
    // should dispose it.
    CLinearDataReference ret = (cPtr == System.IntPtr.Zero) ? null : new CLinearDataReference(cPtr, true);
    CLinearDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CPixelDataReference CreateDataReference(CVideoProperties properties) {
    System.IntPtr cPtr = ModulePINVOKE.CHostMemoryContext_CreateDataReference__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties));
    CPixelDataReference ret = (cPtr == System.IntPtr.Zero) ? null : new CPixelDataReference(cPtr, true);
    CPixelDataReference.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new readonly static uint Type = ModulePINVOKE.CHostMemoryContext_Type_get();
}
}
