namespace Obratia.Dib {

public class CTiqTimestampDescriptor : CTiqDescriptor {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CTiqTimestampDescriptor(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqTimestampDescriptor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CTiqTimestampDescriptor obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqTimestampDescriptor(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqTimestampDescriptor dibObject) {
  }

  new public static CTiqTimestampDescriptor Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTiqTimestampDescriptor _out = new CTiqTimestampDescriptor(dibObject.GetInterfaceCPtr().Handle, true);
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
  public CTiqTimestampDescriptor(int timescale, long time) : this(ModulePINVOKE.new_CTiqTimestampDescriptor__SWIG_1(timescale, time), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTiqTimestampDescriptor(int timescale, DateTimeOffset time) : this(ModulePINVOKE.new_CTiqTimestampDescriptor__SWIG_2(timescale, DateTimeOffset.getCPtr(time)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTimeScale() {
    int ret = ModulePINVOKE.CTiqTimestampDescriptor_GetTimeScale(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTime() {
    long ret = ModulePINVOKE.CTiqTimestampDescriptor_GetTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLength() {
    ushort ret = ModulePINVOKE.CTiqTimestampDescriptor_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort length) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CTiqTimestampDescriptor_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CTiqTimestampDescriptor_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CString ToString() {
    System.IntPtr cPtr = ModulePINVOKE.CTiqTimestampDescriptor_ToString(swigCPtr);
    CString _out = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref _out);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return _out;
  }

  public static readonly byte Type = ModulePINVOKE.CTiqTimestampDescriptor_Type_get();
}

}
