namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base for A/53 user data over MPEG-2 user data. The C708 form overrides its Read and Write.
/// </summary>
public class CA53UserData : CMpeg2UserData {
  private HandleRef swigCPtr;

  /// <summary>
  /// Same handle scheme as the derived classes: the base sees the pointer converted by SWIGUpcast.
  /// </summary>
  public CA53UserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CA53UserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CA53UserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is dropped before the delete, so a repeated Dispose never deletes twice. The base
  /// Dispose runs even when the handle is already zero.
  /// </summary>
  protected override void Dispose (bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CA53UserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CA53UserData dibObject) { }

  public static CA53UserData Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire(); // Must do this to preserve contract w/r/t memory management.
    // Owning wrapper over the raw handle, made with no native type check. The Acquire above
    // balances the delete its Dispose will issue.
    CA53UserData ret = new CA53UserData(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Get an object that can be used to query a common dictionary of debug properties,
  /// keyed by strings.&lt;br>
  /// To use this in the debugger window, run the program within Visual Studio, set a 
  /// breakpoint in some code, and track down the debug properties object. If 'dstObject'
  /// is the object of interest, try 'dstObject.DebugProperties' and then press the '+' button
  /// next to each object in the watch window until you reach the item of interest. If the 
  /// item of interest is the 'value' field of a dictionary entry, you may need to expand 
  /// this further (double-click on 'value' next to the magnifying glass icon to open up the
  /// 'Quick Watch' window.)
  /// </summary>
	public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CA53UserData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_Read_SWIG_0_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read takes three forms: a reader or stream with an explicit length, or a whole byte array with
  /// no length.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_Read_SWIG_0_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_Read_SWIG_0_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_Write_SWIG_0_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // The buffer slot starts at zero, so buffer is null when nothing was written. A non-null
    // buffer is owned by the caller, and the finally frees the slot even when an exception is
    // rethrown.
    IntPtr swig_ptrTo_buffer = Marshal.AllocHGlobal(IntPtr.Size);
    HandleRef swig_ptrTo_buffer_ref = new HandleRef(null, swig_ptrTo_buffer);
    Marshal.WriteIntPtr(swig_ptrTo_buffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CA53UserData_Write_SWIG_0_1(swigCPtr, swig_ptrTo_buffer_ref), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTo_buffer);
      Marshal.FreeHGlobal(swig_ptrTo_buffer);
      if (cPtr == IntPtr.Zero) {
        buffer = null;
      } else {
        buffer = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_Write_SWIG_0_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetUserDataLength() {
    int ret = ModulePINVOKE.CA53UserData_GetUserDataLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ReadUserData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_ReadUserData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteUserData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_WriteUserData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attach and Detach here take an MPEG-2 coding unit. The A/72 classes take AVC and HEVC access
  /// units instead.
  /// </summary>
  public override Result Attach(CVideoProperties properties, CMpeg2VideoCodingUnit coding) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_Attach(swigCPtr, CVideoProperties.getCPtr(properties), CMpeg2VideoCodingUnit.getCPtr(coding)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Detach(CVideoProperties properties, CMpeg2VideoCodingUnit coding) {
    Result ret = new Result(ModulePINVOKE.CA53UserData_Detach(swigCPtr, CVideoProperties.getCPtr(properties), CMpeg2VideoCodingUnit.getCPtr(coding)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CA53UserData_Type_get();
}

}
