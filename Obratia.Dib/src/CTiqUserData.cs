namespace Obratia.Dib {

public class CTiqUserData : CUuidUserData {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public CTiqUserData(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTiqUserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CTiqUserData obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTiqUserData(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTiqUserData dibObject) {
  }

  new public static CTiqUserData Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTiqUserData _out = new CTiqUserData(dibObject.GetInterfaceCPtr().Handle, true);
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
  public static Guid Identifier {
    get {
      System.IntPtr cPtr = ModulePINVOKE.CTiqUserData_Identifier_get();
      Guid ret = (cPtr == System.IntPtr.Zero) ? null : new Guid(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CTiqUserData(CTiqUserData element) : this(ModulePINVOKE.new_CTiqUserData__SWIG_0(CTiqUserData.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTiqUserData() : this(ModulePINVOKE.new_CTiqUserData__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CTiqUserData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTiqMetadata GetTiqMetadata() {
    System.IntPtr cPtr = ModulePINVOKE.CTiqUserData_GetTiqMetadata(swigCPtr);
    CTiqMetadata _out = (cPtr == System.IntPtr.Zero) ? null : new CTiqMetadata(cPtr, true);
    CTiqMetadata.AutoUpcast(ref _out);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return _out;
  }

  public Result SetTiqMetadata(CTiqMetadata element) {
    Result ret = new Result(ModulePINVOKE.CTiqUserData_SetTiqMetadata(swigCPtr, CTiqMetadata.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CTiqUserData_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
	if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
	return ret;
  }

  public override Result Extract(uint type, out CMetadataElement element) {
    System.IntPtr swig_ptrTo_element = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    System.Runtime.InteropServices.HandleRef swig_ptrTo_handle_element = new System.Runtime.InteropServices.HandleRef(swig_ptrTo_element, swig_ptrTo_element);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(swig_ptrTo_element, System.IntPtr.Zero);
    try {
        Result ret = new Result(ModulePINVOKE.CTiqUserData_Extract(swigCPtr, type, swig_ptrTo_handle_element), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      System.IntPtr _out = System.Runtime.InteropServices.Marshal.ReadIntPtr(swig_ptrTo_element);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(swig_ptrTo_element);
      if (_out == System.IntPtr.Zero) {
        element = null;
      } else {
        element = new CMetadataElement(_out, true);
        CMetadataElement.AutoUpcast(ref element);
      }
    }
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CTiqUserData_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CTiqUserData_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CTiqUserData_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CTiqUserData_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CTiqUserData_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CTiqUserData_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CTiqUserData_Detach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CTiqUserData_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

    public static readonly uint Type = ModulePINVOKE.CTiqUserData_Type_get();
}

}
