using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public
class CMpeg2DvdDtsSubstream : CMpeg2DvdAudioSubstream {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes the converted pointer to CMpeg2DvdAudioSubstream and keeps the original for this type's
  /// native delete.
  /// </summary>
  public CMpeg2DvdDtsSubstream(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg2DvdDtsSubstream_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvdDtsSubstream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's native delete after clearing swigCMemOwn, so
  /// CMpeg2DvdAudioSubstream.Dispose skips its own delete and only zeroes its pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvdDtsSubstream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast( ref CMpeg2DvdDtsSubstream dibObject ) {
  }

  /// <summary>
  /// Acquires the source before wrapping its interface pointer as an owner; a null source gives
  /// null.
  /// </summary>
  public static CMpeg2DvdDtsSubstream Upcast( CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpeg2DvdDtsSubstream upcastObject = new CMpeg2DvdDtsSubstream(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref upcastObject);
    return upcastObject;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  public CMpeg2DvdDtsSubstream(byte substream_id) : this(ModulePINVOKE.new_CMpeg2DvdDtsSubstream__SWIG_0(substream_id), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from a native pointer passed as extension; the resulting native object is owned by this
  /// wrapper.
  /// </summary>
  public CMpeg2DvdDtsSubstream(IntPtr extension) : this(ModulePINVOKE.new_CMpeg2DvdDtsSubstream__SWIG_1(extension), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native constants read once when the class is first initialized.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpeg2DvdDtsSubstream_Type_get();
  public static readonly byte Identifier = ModulePINVOKE.CMpeg2DvdDtsSubstream_Identifier_get();
}

}
