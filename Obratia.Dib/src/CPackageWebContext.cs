/*
 * Wraps a native web package context created from a URI and a method string, and exposes both
 * again through accessors. It overrides the base context's file path lookups and stream opening,
 * so callers holding a CPackageContext reach these native versions. The lifetime rules match the
 * other wrappers: a separate native pointer, deletion only when owned, and pending native errors
 * rethrown after each call. OpenStream returns its stream through an unmanaged pointer-sized slot
 * that it fills, reads and frees itself.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CPackageWebContext : CPackageContext {
  private HandleRef swigCPtr;

  public CPackageWebContext(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CPackageWebContext_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(CPackageWebContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CPackageWebContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CPackageWebContext dibObject) {
  }

  public static CPackageWebContext Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CPackageWebContext ret = new CPackageWebContext(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public new object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CPackageWebContext(SWIGTYPE_p_Obratia__Dib__CUri uri, string method) : this(ModulePINVOKE.new_CPackageWebContext(SWIGTYPE_p_Obratia__Dib__CUri.getCPtr(uri), method), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Obratia__Dib__CUri GetUri() {
    IntPtr cPtr = ModulePINVOKE.CPackageWebContext_GetUri(swigCPtr);
    // The URI wrapper is built with ownership false, so disposing it never deletes the native URI,
    // unlike the CString results below, which own their pointers.
    SWIGTYPE_p_Obratia__Dib__CUri ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CUri(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetMethod() {
    IntPtr cPtr = ModulePINVOKE.CPackageWebContext_GetMethod(swigCPtr);
    // A zero pointer from the native side becomes null rather than an empty CString.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CString GetCurrentFilePath() {
    IntPtr cPtr = ModulePINVOKE.CPackageWebContext_GetCurrentFilePath(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CString GetFilePath(CString name) {
    IntPtr cPtr = ModulePINVOKE.CPackageWebContext_GetFilePath(swigCPtr, CString.getCPtr(name));
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result OpenStream(CPackage package, CString name, bool root, out CStream stream) {
    // Eight bytes hold one pointer on both 32-bit and 64-bit processes; the slot is zeroed first
    // so that, if the native call writes nothing, stream comes back null.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef stream_hr = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      // The stream pointer is written into the slot at stream_hr, not returned; the Result is the
      // call's only return value.
      Result ret = new Result(ModulePINVOKE.CPackageWebContext_OpenStream(swigCPtr, CPackage.getCPtr(package), CString.getCPtr(name), root, stream_hr), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr objPtr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (objPtr == IntPtr.Zero) {
        stream = null;
      } else {
        // The stream wrapper owns the native object it was handed.
        stream = new CStream(objPtr, true);
        CStream.AutoUpcast(ref stream);
      }
    }
  }

}

}
