/*
 * Wraps per-frame Dolby Vision metadata held by a native object that the CXmlSerialization base
 * can read from and write to an XML document. A frame carries a frame number, the shot it belongs
 * to and a dynamic data block. Static properties read and write native namespace strings, and Type
 * holds the native type code, which is fetched once. The wrapper keeps two handles to the same
 * native object: its own pointer here and the upcast pointer held by the base. Dispose tears down
 * the derived handle before handing off to the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDolbyVisionFrameData : CXmlSerialization {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its CXmlSerialization view, while swigCPtr keeps
  /// the derived pointer for the calls in this class; both refer to the same native object.
  /// </summary>
  public CDolbyVisionFrameData(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDolbyVisionFrameData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDolbyVisionFrameData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is the field inherited from the base. It is cleared before base.Dispose runs, so
  /// the base sees the flag already false once the delete here has happened.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDolbyVisionFrameData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CDolbyVisionFrameData dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Acquire comes first because the new owning wrapper will delete
  /// through its own handle while dibObject still wraps the same native object.
  /// </summary>
  public static CDolbyVisionFrameData Upcast(CObject dibObject) {
    if(dibObject == null) return null;
    dibObject.Acquire();
    CDolbyVisionFrameData retVal = new CDolbyVisionFrameData(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retVal);
    return retVal;
  }

    public object DebugProperties
    {
      get { return Module.DebugProperties.Create(this); }
    }

  /// <summary>
  /// Read from native code once, when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CDolbyVisionFrameData_Type_get();
  /// <summary>
  /// Static, and the native calls take no object handle, so getting or setting works on one native
  /// value shared by every instance.
  /// </summary>
  public static string Namespace_2_0_5 {
    set {
      ModulePINVOKE.CDolbyVisionFrameData_Namespace_2_0_5_set(value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ModulePINVOKE.CDolbyVisionFrameData_Namespace_2_0_5_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string Namespace_4_0_2 {
    set {
      ModulePINVOKE.CDolbyVisionFrameData_Namespace_4_0_2_set(value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ModulePINVOKE.CDolbyVisionFrameData_Namespace_4_0_2_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string Namespace_5_1_0 {
    set {
      ModulePINVOKE.CDolbyVisionFrameData_Namespace_5_1_0_set(value);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = ModulePINVOKE.CDolbyVisionFrameData_Namespace_5_1_0_get();
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new owned object for the given XML namespace URI.
  /// </summary>
  public CDolbyVisionFrameData(string namespace_uri) : this(ModulePINVOKE.new_CDolbyVisionFrameData__SWIG_0(namespace_uri), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CDolbyVisionFrameData() : this(ModulePINVOKE.new_CDolbyVisionFrameData__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned object from a type code and an existing object. A null data argument is
  /// passed as a zero handle.
  /// </summary>
  public CDolbyVisionFrameData(uint type, CDolbyVisionFrameData data) : this(ModulePINVOKE.new_CDolbyVisionFrameData__SWIG_2(type, CDolbyVisionFrameData.getCPtr(data)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer; otherwise the returned wrapper owns its
  /// pointer.
  /// </summary>
  public CDolbyVisionShot GetShot() {
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionFrameData_GetShot(swigCPtr);
    CDolbyVisionShot ret = (cPtr == IntPtr.Zero) ? null : new CDolbyVisionShot(cPtr, true);
    CDolbyVisionShot.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrameNumber() {
    int ret = ModulePINVOKE.CDolbyVisionFrameData_GetFrameNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameNumber(int value) {
    ModulePINVOKE.CDolbyVisionFrameData_SetFrameNumber(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData GetFrameDynamicData() {
    // Unlike GetShot, this wrapper is created non-owning (false), so disposing or finalizing it
    // never deletes the native data.
    IntPtr cPtr = ModulePINVOKE.CDolbyVisionFrameData_GetFrameDynamicData(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameDynamicData(SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData value) {
    // Only the native pointer of value is passed on, and a null value becomes a zero handle.
    ModulePINVOKE.CDolbyVisionFrameData_SetFrameDynamicData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CDolbyVisionDynamicData.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read and Write return an owned Result carrying the native outcome. An exception is thrown only
  /// if the native side records one as pending.
  /// </summary>
  public override Result Read(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionFrameData_Read(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CXmlDocument document) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionFrameData_Write(swigCPtr, CXmlDocument.getCPtr(document)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the channel pair analysis wrapper, this GetProperties reports its outcome through a
  /// Result.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CDolbyVisionFrameData_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
