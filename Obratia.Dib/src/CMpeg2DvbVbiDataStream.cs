using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public
class CMpeg2DvbVbiDataStream : CMpeg2ElementaryStream {
  /// <summary>
  /// Pointer to the derived native object; the base class holds the converted base pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public CMpeg2DvbVbiDataStream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvbVbiDataStream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbVbiDataStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before base.Dispose runs, so the base sees the object as no longer
  /// owned and the delete here is the only one.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbVbiDataStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast( ref CMpeg2DvbVbiDataStream dibObject ) {
  }

  /// <summary>
  /// Acquires the source before building an owning wrapper on its interface pointer; a null source
  /// gives null.
  /// </summary>
  public static CMpeg2DvbVbiDataStream Upcast( CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DvbVbiDataStream upcastObject = new CMpeg2DvbVbiDataStream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates and owns a native stream for the given container type.
  /// </summary>
  public CMpeg2DvbVbiDataStream(uint container_type) : this(ModulePINVOKE.new_CMpeg2DvbVbiDataStream(container_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native constants read once at type initialization.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2DvbVbiDataStream_Type_get();
  public static readonly byte StreamType = ModulePINVOKE.CMpeg2DvbVbiDataStream_StreamType_get();
}

}
