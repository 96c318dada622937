/*
 * Wraps a native metadata elementary stream as a CMpeg2ElementaryStream, keeping its own typed
 * pointer beside the base one. It adds only construction, ordered disposal, Upcast and a static
 * stream-type value read from native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2MetadataStream : CMpeg2ElementaryStream {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast. This class keeps the original
  /// pointer for its own native delete.
  /// </summary>
  public CMpeg2MetadataStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2MetadataStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2MetadataStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type while it still owns the object, then clears the flag so base.Dispose
  /// runs with ownership already cleared.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2MetadataStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpeg2MetadataStream dibObject) {
  }

  /// <summary>
  /// Acquire runs on the source before the owning wrapper is created. Null input returns null.
  /// </summary>
  public static CMpeg2MetadataStream Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();

    CMpeg2MetadataStream result = new CMpeg2MetadataStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
	return result;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Read once from native code at type initialisation and shared by every instance.
  /// </summary>
  public readonly static byte StreamType = ModulePINVOKE.CMpeg2MetadataStream_StreamType_get();
}

}
