namespace Obratia.Dib {

public class CTiqVariantGuidDescriptor : CTiqGuidDescriptor {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CTiqVariantGuidDescriptor(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqVariantGuidDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CTiqVariantGuidDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqVariantGuidDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqVariantGuidDescriptor dibObject) {
  }

  new public static CTiqVariantGuidDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTiqVariantGuidDescriptor _out = new CTiqVariantGuidDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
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
  public CTiqVariantGuidDescriptor() : this(ModulePINVOKE.new_CTiqVariantGuidDescriptor__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTiqVariantGuidDescriptor(Guid value) : this(ModulePINVOKE.new_CTiqVariantGuidDescriptor__SWIG_1(Guid.getCPtr(value)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly byte Type = ModulePINVOKE.CTiqVariantGuidDescriptor_Type_get();
}

}
