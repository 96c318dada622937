/*
 * Wraps a native teletext data reference, a kind of memory data reference built from a VBI data
 * field. Length and data queries are forwarded to native code, and pending native errors are
 * rethrown as managed exceptions. Ownership and disposal follow the same flag-then-delete order as
 * the other wrappers in this namespace.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CDvbTeletextDataReference : CMemoryDataReference {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast function, and this class keeps
  /// the original pointer for its own calls.
  /// </summary>
  public CDvbTeletextDataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CDvbTeletextDataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CDvbTeletextDataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before deleting, so repeated Dispose calls free the native object at
        // most once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CDvbTeletextDataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

public static void AutoUpcast(ref CDvbTeletextDataReference dibObject)
{
}
public static CDvbTeletextDataReference Upcast(CObject dibObject)
{
  if(dibObject == null)
  {
    return null;
  }

  // The object is acquired because the returned wrapper owns the pointer and will delete it on
  // Dispose.
  dibObject.Acquire();
  CDvbTeletextDataReference returnValue = new CDvbTeletextDataReference(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref returnValue);
  return returnValue;
}

public object DebugProperties
{
  get
  {
    return Module.DebugProperties.Create(this);
  }
}

  /// <summary>
  /// The native constructor gets a zero handle when display_set is null.
  /// </summary>
  public CDvbTeletextDataReference(CMpeg2DvbVbiDataField display_set) : this(ModulePINVOKE.new_CDvbTeletextDataReference(CMpeg2DvbVbiDataField.getCPtr(display_set)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbVbiDataField GetDataField() {
    IntPtr cPtr = ModulePINVOKE.CDvbTeletextDataReference_GetDataField(swigCPtr);
    // A zero pointer gives null; otherwise the wrapper takes ownership.
    CMpeg2DvbVbiDataField ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2DvbVbiDataField(cPtr, true);
    CMpeg2DvbVbiDataField.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    int ret = ModulePINVOKE.CDvbTeletextDataReference_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override IntPtr GetData() {
    // Returns the native address as-is, with no managed copy of the bytes.
    return ModulePINVOKE.CDvbTeletextDataReference_GetData(swigCPtr);
  }

  public static readonly uint Type = ModulePINVOKE.CDvbTeletextDataReference_Type_get();
}

}
