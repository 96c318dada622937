/*
 * Wraps native MXF media properties built from a file descriptor and a list of subdescriptor
 * metadata sets, and serves as a CMediaPropertiesExtension. Callers can read back the descriptor,
 * the subdescriptor list and the essence container label. GetProperties has the native side add
 * its values to a CProperties collection. The descriptor and list come back through non-owning
 * wrappers, while the essence container comes back in an owning one.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMxfProperties : CMediaPropertiesExtension {
  private HandleRef swigCPtr;

  public CMxfProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMxfProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMxfProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMxfProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMxfProperties dibObject) {
  }

  public static CMxfProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMxfProperties re = new CMxfProperties(dibObject.GetInterfaceCPtr().Handle,true);
    AutoUpcast(ref re);
    return re;
  }

public Object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Both arguments go to native code as raw handles, and a null one becomes a null pointer through
  /// getCPtr.
  /// </summary>
  public CMxfProperties(SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor descriptor, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t subdescriptors) : this(ModulePINVOKE.new_CMxfProperties(SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor.getCPtr(descriptor), SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t.getCPtr(subdescriptors)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapped with ownership false, so disposing the result never deletes the native descriptor. A
  /// zero pointer gives null.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor GetDescriptor() {
    IntPtr cPtr = ModulePINVOKE.CMxfProperties_GetDescriptor(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CMxfFileDescriptor(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also non-owning, like GetDescriptor; the list wrapper does not free the native list.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t GetSubDescriptors() {
    IntPtr cPtr = ModulePINVOKE.CMxfProperties_GetSubDescriptors(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMxfMetadataSet_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns a pointer that the new wrapper owns, so each call yields a separate
  /// object to dispose.
  /// </summary>
  public SWIGTYPE_p_MxfUL GetEssenceContainer() {
    SWIGTYPE_p_MxfUL ret = new SWIGTYPE_p_MxfUL(ModulePINVOKE.CMxfProperties_GetEssenceContainer(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the supplied collection rather than returning a new one.
  /// </summary>
  public override void GetProperties(CProperties properties) {
    ModulePINVOKE.CMxfProperties_GetProperties(swigCPtr, CProperties.getCPtr(properties));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static readonly uint Type = ModulePINVOKE.CMxfProperties_Type_get();
}

}
