/*
 * Owns a native character-data interface object built from a native character-data pointer, and
 * hands that pointer back on request. The constructor taking the data creates the native object
 * and owns it, so Dispose or the finalizer deletes it once through ModulePINVOKE. The IntPtr
 * constructor lets the caller choose ownership.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class IXmlCharacterData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IXmlCharacterData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IXmlCharacterData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IXmlCharacterData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // The flag is cleared before the native delete, inside the lock, so a repeated or
        // concurrent Dispose cannot delete the same object twice.
        ModulePINVOKE.delete_IXmlCharacterData(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public IXmlCharacterData(SWIGTYPE_p_Obratia__Dib__CXmlCharacterData data) : this(ModulePINVOKE.new_IXmlCharacterData(SWIGTYPE_p_Obratia__Dib__CXmlCharacterData.getCPtr(data)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CXmlCharacterData GetCharacterData() {
    IntPtr cPtr = ModulePINVOKE.IXmlCharacterData_GetCharacterData(swigCPtr);
    // The result is borrowed: it is wrapped without ownership, and a zero pointer gives null.
    SWIGTYPE_p_Obratia__Dib__CXmlCharacterData ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CXmlCharacterData(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
