/*
 * Wraps a native data reference box that is built either from type, version and flags or from a
 * stored position, size and type. It exposes the self-contained flag and the location string, and
 * it can open the reference and read bytes at an offset. Every call passes swigCPtr to
 * ModulePINVOKE and rethrows any pending native exception. GetLocation is the only member that
 * allocates unmanaged memory itself.
 */
using System;using System.Collections;using System.ComponentModel;using System.Runtime.InteropServices;
namespace Obratia.Dib {
public class CMpeg4DataReference : CMpeg4FullBox {
  private HandleRef swigCPtr;
  public CMpeg4DataReference(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4DataReference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef( this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg4DataReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4DataReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public CMpeg4DataReference(uint type, byte version, uint flags) : this(ModulePINVOKE.new_CMpeg4DataReference__SWIG_0(type, version, flags), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4DataReference(long position, uint size, uint type) : this(ModulePINVOKE.new_CMpeg4DataReference__SWIG_1(position, size, type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSelfContained() {
    bool ret = ModulePINVOKE.CMpeg4DataReference_IsSelfContained(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSelfContained(bool value) {
    ModulePINVOKE.CMpeg4DataReference_SetSelfContained(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Result GetLocation(out CString location) {
    IntPtr ptrToptr;
    // An 8-byte slot is large enough for a pointer in both 32-bit and 64-bit processes. It is
    // zeroed first so that location comes back null if the native call stores nothing there.
    ptrToptr = Marshal.AllocHGlobal( 8 );
    HandleRef outptr_location = new HandleRef(ptrToptr, ptrToptr);
    Marshal.WriteIntPtr( ptrToptr, IntPtr.Zero  );
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg4DataReference_GetLocation(swigCPtr, outptr_location), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr tempcPtr = Marshal.ReadIntPtr( ptrToptr );
      Marshal.FreeHGlobal( ptrToptr );
      if( tempcPtr == IntPtr.Zero )
      {
        location = null;
      }
      else
      {
        location = new CString(tempcPtr, true);
        CString.AutoUpcast( ref location );
      }}}

  public virtual Result Open() {
    Result ret = new Result(ModulePINVOKE.CMpeg4DataReference_Open(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// buffer is a raw pointer that the caller supplies and keeps. Nothing here allocates, pins or
  /// frees it, so it must stay valid for length bytes during the call.
  /// </summary>
  public virtual Result ReadBytes(long offset, IntPtr buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg4DataReference_ReadBytes(swigCPtr, offset, buffer, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
