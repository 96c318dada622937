namespace Obratia.Dib {

public class CTiqVariantNameDescriptor : CTiqStringDescriptor {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CTiqVariantNameDescriptor(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqVariantNameDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CTiqVariantNameDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqVariantNameDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqVariantNameDescriptor dibObject) {
  }

  new public static CTiqVariantNameDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTiqVariantNameDescriptor _out = new CTiqVariantNameDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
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
  public CTiqVariantNameDescriptor() : this(ModulePINVOKE.new_CTiqVariantNameDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTiqVariantNameDescriptor(string value) : this(ModulePINVOKE.new_CTiqVariantNameDescriptor__SWIG_1(value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly byte Type = ModulePINVOKE.CTiqVariantNameDescriptor_Type_get();
}

}
