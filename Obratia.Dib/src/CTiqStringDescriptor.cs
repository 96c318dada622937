namespace Obratia.Dib {

public class CTiqStringDescriptor : CTiqDescriptor {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CTiqStringDescriptor(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqStringDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CTiqStringDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqStringDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqStringDescriptor dibObject) {
  }

  new public static CTiqStringDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTiqStringDescriptor _out = new CTiqStringDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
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
  public CTiqStringDescriptor(ushort type, string value) : this(ModulePINVOKE.new_CTiqStringDescriptor__SWIG_1(type, value), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetValue() {
    System.IntPtr cPtr = ModulePINVOKE.CTiqStringDescriptor_GetValue(swigCPtr);
    CString _out = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref _out);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return _out;
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqStringDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CTiqStringDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CTiqStringDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CString ToString() {
    System.IntPtr cPtr = ModulePINVOKE.CTiqStringDescriptor_ToString(swigCPtr);
    CString _out = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref _out);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return _out;
  }

}

}
