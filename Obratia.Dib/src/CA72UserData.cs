namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A/72 user data derived from CT35UserData, attached to AVC and HEVC streams.
/// </summary>
public class CA72UserData : CT35UserData {
  private HandleRef swigCPtr;

  public CA72UserData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CA72UserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CA72UserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the delete, so a second Dispose deletes nothing. The base Dispose
  /// always runs so every level drops its handle.
  /// </summary>
  protected override void Dispose (bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CA72UserData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CA72UserData dibObject) { }

  public static CA72UserData Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire(); // Must do this to preserve contract w/r/t memory management.
    // Wraps the raw handle with no native type check. The Acquire above balances the delete this
    // owning wrapper issues on Dispose.
    CA72UserData ret = new CA72UserData(dibObject.GetInterfaceCPtr().Handle, true);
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
    bool ret = ModulePINVOKE.CA72UserData_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The country code comes from native code and replaces the value from the CT35UserData level.
  /// </summary>
  public override byte GetCountryCode() {
    byte ret = ModulePINVOKE.CA72UserData_GetCountryCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CA53UserData GetA53UserData() {
    IntPtr cPtr = ModulePINVOKE.CA72UserData_GetA53UserData(swigCPtr);
    // A zero pointer gives null. Otherwise the caller owns the returned A/53 wrapper and must
    // dispose it.
    CA53UserData ret = (cPtr == IntPtr.Zero) ? null : new CA53UserData(cPtr, true);
    CA53UserData.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CA72UserData_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegAvcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Attach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CVideoProperties properties, CMpegHevcAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Attach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpegHevcAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Detach works from SEI messages, while Attach above takes whole access units.
  /// </summary>
  public override Result Detach(CVideoProperties properties, CMpegAvcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Detach__SWIG_0(swigCPtr, CVideoProperties.getCPtr(properties), CMpegAvcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The HEVC overload takes an opaque pointer wrapper instead of a typed message class.
  /// </summary>
  public override Result Detach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__CMpegHevcSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attaching to a raw buffer takes an opaque reference wrapper, while Detach below takes a
  /// CByteArray directly.
  /// </summary>
  public Result Attach(CVideoProperties properties, SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CByteArray_t buffer) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Attach__SWIG_2(swigCPtr, CVideoProperties.getCPtr(properties), SWIGTYPE_p_Obratia__Dib__RObjectT_Obratia__Dib__CByteArray_t.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Detach(CVideoProperties properties, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CA72UserData_Detach__SWIG_2(swigCPtr, CVideoProperties.getCPtr(properties), CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, when the class is first used.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CA72UserData_Type_get();
}

}
