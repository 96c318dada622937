/*
 * Wraps a native closed-caption alert object in a managed class. Each member forwards to
 * ModulePINVOKE using the stored native pointer, then rethrows any pending native exception before
 * returning. A wrapper either owns its native memory and deletes it on Dispose, or only borrows
 * it, as the values returned by errors and GetErrors do. Upcast turns a generic CObject into this
 * type by wrapping its interface pointer as an owned reference.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CClosedCaptionAlert : CAlertAnalysis {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer returned by the native upcast, while swigCPtr keeps the
  /// original pointer so the members here pass this type's own pointer to the native functions.
  /// </summary>
  public CClosedCaptionAlert(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CClosedCaptionAlert_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CClosedCaptionAlert obj) {
    // A null wrapper becomes a zero handle, so the native call receives a null pointer instead of
    // the managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            // The owner flag is cleared under the lock before the delete, so a repeated or
            // concurrent Dispose never deletes the native object twice; the handle is zeroed
            // whether or not this wrapper owned it.
            if (swigCMemOwn) {
              swigCMemOwn = false;
              ModulePINVOKE.delete_CClosedCaptionAlert(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          // The base Dispose runs even when the handle was already zero.
          base.Dispose(disposing);
      }
  }


public new static void AutoUpcast(ref CClosedCaptionAlert dibObject) {
}

public new static CClosedCaptionAlert Upcast(CObject dibObject) {
  if (dibObject == null)
    return null;

  // Acquire is called before the interface pointer is wrapped with cMemoryOwn set to true, because
  // that wrapper deletes the native object on Dispose.
  dibObject.Acquire();
  var obj = new CClosedCaptionAlert(dibObject.GetInterfaceCPtr().Handle, true);
  AutoUpcast(ref obj);
  return obj;
}

  public new object DebugProperties { 
    get => Module.DebugProperties.Create(this); 
  } 
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t errors {
    set {
      ModulePINVOKE.CClosedCaptionAlert_errors_set(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t.getCPtr(value));
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = ModulePINVOKE.CClosedCaptionAlert_errors_get(swigCPtr);
      // The list wrapper is created without ownership, so disposing it leaves the alert's list
      // alone; a zero pointer gives null.
      SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CClosedCaptionError_t(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native alert, and this wrapper owns it.
  /// </summary>
  public CClosedCaptionAlert() : this(ModulePINVOKE.new_CClosedCaptionAlert(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }


  public override int GetLength() {
    int ret = ModulePINVOKE.CClosedCaptionAlert_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // The returned Result is wrapped as an owner of the native result.
    Result ret = new Result(ModulePINVOKE.CClosedCaptionAlert_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CClosedCaptionAlert_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t GetErrors() {
    IntPtr cPtr = ModulePINVOKE.CClosedCaptionAlert_GetErrors(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CClosedCaptionError_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddError(CClosedCaptionError error) {
    Result ret = new Result(ModulePINVOKE.CClosedCaptionAlert_AddError(swigCPtr, CClosedCaptionError.getCPtr(error)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CClosedCaptionAlert_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is initialised.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CClosedCaptionAlert_Type_get();
}

}
