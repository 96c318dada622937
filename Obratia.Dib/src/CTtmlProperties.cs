/*
 * Wraps a native TTML video properties object so managed code can read its frame duration and
 * extent, move its offset, store and look up fonts by id, and copy its values into a property set.
 * Each method passes the held native pointer to a ModulePINVOKE entry point and then rethrows any
 * exception the native call left pending. The base class is given the same object converted by
 * CTtmlProperties_SWIGUpcast, so both layers address one native object, and the constructor's
 * ownership flag decides whether Dispose frees it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

// -----------------------------------------------------------------------------
// TTML video properties
// -----------------------------------------------------------------------------

public class CTtmlProperties : CMediaPropertiesExtension {
  /// <summary>
  /// Native pointer typed as this class; the base class keeps its own converted pointer to the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  public CTtmlProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTtmlProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than a
  /// managed exception being thrown here.
  /// </summary>
  public static HandleRef getCPtr(CTtmlProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps two Dispose passes from both deleting; ownership is cleared before
  /// delete_CTtmlProperties so a repeated call skips the delete, and the base class then releases
  /// its own pointer inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTtmlProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CTtmlProperties dibObject) {
  }

  /// <summary>
  /// Acquire adds a native reference before the CObject's interface pointer is wrapped as owned, so
  /// the new wrapper holds a reference of its own instead of taking the caller's; a null input
  /// returns null without touching native code.
  /// </summary>
  public static CTtmlProperties Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CTtmlProperties derived = new CTtmlProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref derived);
    return derived;
  }

  /// <summary>
  /// Native type id, read once from the native library when the class is initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CTtmlProperties_Type_get();

  public object DebugProperties { get { return  Module.DebugProperties.Create(this); } }


  /// <summary>
  /// The native object is created and owned by this wrapper before the pending-exception check
  /// runs; the shorter overloads below call separate native constructors for the omitted width and
  /// height.
  /// </summary>
  public CTtmlProperties(long frame_duration, int width, int height) : this(ModulePINVOKE.new_CTtmlProperties__SWIG_0(frame_duration, width, height), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTtmlProperties(long frame_duration, int width) : this(ModulePINVOKE.new_CTtmlProperties__SWIG_1(frame_duration, width), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTtmlProperties(long frame_duration) : this(ModulePINVOKE.new_CTtmlProperties__SWIG_2(frame_duration), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetFrameDuration() {
    long ret = ModulePINVOKE.CTtmlProperties_GetFrameDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetOffset() {
    long ret = ModulePINVOKE.CTtmlProperties_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(long offset) {
    ModulePINVOKE.CTtmlProperties_SetOffset(swigCPtr, offset);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetExtent(out int width, out int height) {
    ModulePINVOKE.CTtmlProperties_GetExtent(swigCPtr, out width, out height);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddFont(CString id, CByteArray font) {
    Result ret = new Result(ModulePINVOKE.CTtmlProperties_AddFont(swigCPtr, CString.getCPtr(id), CByteArray.getCPtr(font)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code becomes null; otherwise the caller gets an owning CByteArray
  /// that frees its native array on dispose.
  /// </summary>
  public CByteArray GetFont(CString id) {
    IntPtr cPtr = ModulePINVOKE.CTtmlProperties_GetFont(swigCPtr, CString.getCPtr(id));
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CTtmlProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
