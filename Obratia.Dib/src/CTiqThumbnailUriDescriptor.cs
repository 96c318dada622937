namespace Obratia.Dib {

public class CTiqThumbnailUriDescriptor : CTiqStringDescriptor {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CTiqThumbnailUriDescriptor(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqThumbnailUriDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CTiqThumbnailUriDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqThumbnailUriDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqThumbnailUriDescriptor dibObject) {
  }

  new public static CTiqThumbnailUriDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTiqThumbnailUriDescriptor _out = new CTiqThumbnailUriDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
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
  public CTiqThumbnailUriDescriptor(string value) : this(ModulePINVOKE.new_CTiqThumbnailUriDescriptor__SWIG_1(value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly byte Type = ModulePINVOKE.CTiqThumbnailUriDescriptor_Type_get();
}

}
