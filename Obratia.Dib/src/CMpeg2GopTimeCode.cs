/*
 * Wraps a native MPEG-2 GOP time code metadata element so managed code can create, copy,
 * serialize, attach and detach it. Each wrapper holds a handle to the native object and a flag
 * saying whether it owns it, and Dispose deletes the native object only when that flag is set.
 * Most methods pass the stored handle to a ModulePINVOKE entry point, then check
 * ModulePINVOKE.SWIGPendingException and rethrow what the native side recorded, so native errors
 * surface as managed exceptions after the call returns. Native results come back as owning Result
 * wrappers, and pointer results become new owning wrappers or null.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2GopTimeCode : CMetadataElement {
  /// <summary>
  /// Hides the base class handle field, so this class keeps its own pointer while the base keeps
  /// the converted one passed up by the constructor.
  /// </summary>
  private new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CMpeg2GopTimeCode_SWIGUpcast and this class stores
  /// the unconverted one, so each level calls native code with the pointer type it expects;
  /// cMemoryOwn true makes Dispose delete the native object.
  /// </summary>
  public CMpeg2GopTimeCode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2GopTimeCode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2GopTimeCode obj) {
    // A null wrapper maps to a zero handle, which is what native code receives when null is
    // passed, for example to the copy constructor or SetTimeCode.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

 protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two threads from disposing the same wrapper at once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a repeated Dispose cannot delete
          // the same native object twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2GopTimeCode(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block, while base.Dispose still
        // runs on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// The body is empty, so callers get the reference back unchanged.
/// </summary>
public static void AutoUpcast(ref CMpeg2GopTimeCode dibObject)
{
}

public static CMpeg2GopTimeCode Upcast(CObject dibObject)
{
  if(dibObject == null)
  {
    return null;
  }

  else
  {
    // Acquire runs on the source before a second wrapper is built over its interface pointer with
    // ownership set, so disposing the new wrapper calls delete_CMpeg2GopTimeCode on that pointer
    // separately from the source.
    dibObject.Acquire();
    CMpeg2GopTimeCode upcastObject = new CMpeg2GopTimeCode(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

}

  public object DebugProperties{ get {return Module.DebugProperties.Create(this);} }

  /// <summary>
  /// Copy constructor; passing null sends a zero handle to native code.
  /// </summary>
  public CMpeg2GopTimeCode(CMpeg2GopTimeCode element) : this(ModulePINVOKE.new_CMpeg2GopTimeCode__SWIG_0(CMpeg2GopTimeCode.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2GopTimeCode() : this(ModulePINVOKE.new_CMpeg2GopTimeCode__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2GopTimeCode(CTimeCode value) : this(ModulePINVOKE.new_CMpeg2GopTimeCode__SWIG_2(CTimeCode.getCPtr(value)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool IsDisplayOrder() {
    bool ret = ModulePINVOKE.CMpeg2GopTimeCode_IsDisplayOrder(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTimeCodeMetadata GetTimeCode() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2GopTimeCode_GetTimeCode(swigCPtr);
    // A zero pointer becomes null; otherwise the caller receives an owning wrapper and is
    // responsible for disposing it.
    CTimeCodeMetadata ret = (cPtr == IntPtr.Zero) ? null : new CTimeCodeMetadata(cPtr, true);
    CTimeCodeMetadata.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTimeCode(CTimeCodeMetadata element) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_SetTimeCode(swigCPtr, CTimeCodeMetadata.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Insert(CMetadataElement element) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Insert(swigCPtr, CMetadataElement.getCPtr(element)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Extract(uint type, out CMetadataElement element) {
    // An 8-byte unmanaged slot receives the out pointer; it is zeroed first so that if native code
    // never writes it, the finally block reads zero and sets element to null.
    IntPtr cPtrElement = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
    HandleRef elementRef = new HandleRef(cPtrElement, cPtrElement);
    System.Runtime.InteropServices.Marshal.WriteIntPtr(cPtrElement, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Extract(swigCPtr, type, elementRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtrTemp = System.Runtime.InteropServices.Marshal.ReadIntPtr(cPtrElement);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(cPtrElement);
      if (cPtrTemp == IntPtr.Zero) {
        element = null;
      } else {
        // The returned pointer is wrapped with ownership, then passed through AutoUpcast.
        element = new CMetadataElement(cPtrTemp, true);
        CMetadataElement.AutoUpcast(ref element);
      }
    }
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CMpeg2GopTimeCode_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Attach(CMediaProperties properties, CMediaSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Attach__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties), CMediaSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These Attach overloads differ only in the target type; C# picks one at compile time by the
  /// argument's declared type, and each calls its own native entry point.
  /// </summary>
  public Result Attach(CMediaProperties properties, CMpeg2VideoSample sample) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Attach__SWIG_1(swigCPtr, CMediaProperties.getCPtr(properties), CMpeg2VideoSample.getCPtr(sample)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Attach(CMediaProperties properties, CMpeg2VideoAccessUnit access) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Attach__SWIG_2(swigCPtr, CMediaProperties.getCPtr(properties), CMpeg2VideoAccessUnit.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Attach(CMediaProperties properties, CMpeg2VideoGopHeader header) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Attach__SWIG_3(swigCPtr, CMediaProperties.getCPtr(properties), CMpeg2VideoGopHeader.getCPtr(header)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Detach(CMediaProperties properties, CMpeg2VideoGopHeader access) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Detach__SWIG_0(swigCPtr, CMediaProperties.getCPtr(properties), CMpeg2VideoGopHeader.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the Detach above, but it takes CVideoProperties and calls a separate native entry
  /// point.
  /// </summary>
  public Result Detach(CVideoProperties properties, CMpeg2VideoGopHeader access) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_Detach__SWIG_1(swigCPtr, CVideoProperties.getCPtr(properties), CMpeg2VideoGopHeader.getCPtr(access)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2GopTimeCode_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CMpeg2GopTimeCode_Type_get();
}

}
