/*
 * Wraps a native frame subtype holding a string identifier and a value, which can be set and read
 * as a byte array or as a 64-bit integer. It derives from CId3Frame; its constructor hands the
 * base an upcast pointer and keeps its own. Dispose deletes through this type first and then runs
 * CId3Frame's Dispose, which finds swigCMemOwn cleared and only zeroes its handle. ReadData and
 * WriteData move the payload through a binary reader and writer, and GetSize reports its size.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CId3PrivateFrame : CId3Frame {
  /// <summary>
  /// Pointer typed as this class; the CId3Frame base holds the upcast pointer for the same native
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base stores the converted pointer and the ownership flag; this class keeps the original
  /// for its own calls.
  /// </summary>
  public CId3PrivateFrame(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CId3PrivateFrame_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CId3PrivateFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Order matters: clearing the inherited swigCMemOwn before delete_CId3PrivateFrame means
  /// CId3Frame.Dispose never also calls delete_CId3Frame on the same object. If this wrapper never
  /// owned the object, neither level deletes.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CId3PrivateFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CId3PrivateFrame dibObject)
  {
  }

  public static CId3PrivateFrame Upcast(CObject dibObject)
  {
      
    if (dibObject == null)
      return null;

    // Takes an extra native reference before the interface pointer is wrapped as an owning
    // CId3PrivateFrame.
    dibObject.Acquire();
    CId3PrivateFrame retVal = (dibObject != null) ? new CId3PrivateFrame(dibObject.GetInterfaceCPtr().Handle, true) : null;
    AutoUpcast(ref retVal);
    return retVal;
  }

  public object DebugProperties
  {
      get
      {
          return Obratia.Dib.Module.DebugProperties.Create(this);
      }
  }
  

  /// <summary>
  /// Creates a new native frame owned by this wrapper; a queued native exception is thrown only
  /// after the chained constructor has stored the pointer.
  /// </summary>
  public CId3PrivateFrame() : this(ModulePINVOKE.new_CId3PrivateFrame(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CString GetIdentifier() {
    IntPtr cPtr = ModulePINVOKE.CId3PrivateFrame_GetIdentifier(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the managed string directly, whereas the CString overload sends a handle; a null CString
  /// becomes a zero handle.
  /// </summary>
  public void SetIdentifier(string chars) {
    ModulePINVOKE.CId3PrivateFrame_SetIdentifier__SWIG_0(swigCPtr, chars);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetIdentifier(CString value) {
    ModulePINVOKE.CId3PrivateFrame_SetIdentifier__SWIG_1(swigCPtr, CString.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapped with ownership set, so the caller's Dispose deletes the returned array; a zero pointer
  /// yields null.
  /// </summary>
  public CByteArray GetValue() {
    IntPtr cPtr = ModulePINVOKE.CId3PrivateFrame_GetValue__SWIG_0(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// value is always assigned through the out parameter, including when the Result reports failure,
  /// so check the Result before using it.
  /// </summary>
  public Result GetValue(out long value) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3PrivateFrame_GetValue__SWIG_1(swigCPtr, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the integer overload, setting raw bytes returns no Result; only a queued native
  /// exception signals a problem.
  /// </summary>
  public void SetValue(CByteArray buffer) {
    ModulePINVOKE.CId3PrivateFrame_SetValue__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result SetValue(long value) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3PrivateFrame_SetValue__SWIG_1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetSize() {
    int ret = ModulePINVOKE.CId3PrivateFrame_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// length is forwarded unchanged to the native payload reader.
  /// </summary>
  public virtual Result ReadData(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3PrivateFrame_ReadData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result WriteData(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3PrivateFrame_WriteData(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Obratia.Dib.Result ret = new Obratia.Dib.Result(ModulePINVOKE.CId3PrivateFrame_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code once, at class initialization, for comparisons through IsType.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CId3PrivateFrame_Type_get();
}

}
