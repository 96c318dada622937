/*
 * Wraps a native MPEG-4 null media header full box, offering only construction, creation from a
 * CObject, disposal and its Type code. Each constructor creates the native object through a
 * separate ModulePINVOKE entry point, takes ownership, and rethrows any pending native exception.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4NullMediaHeader : CMpeg4FullBox {
  private new HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CMpeg4NullMediaHeader_SWIGUpcast; swigCPtr keeps
  /// the unconverted one.
  /// </summary>
  public CMpeg4NullMediaHeader(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4NullMediaHeader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CMpeg4NullMediaHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when owned and zeroes the handle, so repeated calls skip the
  /// delete. CMpeg4FullBox then clears its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4NullMediaHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg4NullMediaHeader dibObject) {
  }

  /// <summary>
  /// Null input returns null; otherwise Acquire runs on the source before an owning wrapper is
  /// built over its interface pointer.
  /// </summary>
  public static CMpeg4NullMediaHeader Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg4NullMediaHeader swigRet = new CMpeg4NullMediaHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref swigRet);
    return swigRet;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  public CMpeg4NullMediaHeader() : this(ModulePINVOKE.new_CMpeg4NullMediaHeader__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4NullMediaHeader(byte version, uint flags) : this(ModulePINVOKE.new_CMpeg4NullMediaHeader__SWIG_1(version, flags), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4NullMediaHeader(long position, uint size) : this(ModulePINVOKE.new_CMpeg4NullMediaHeader__SWIG_2(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg4NullMediaHeader_Type_get();
}

}
