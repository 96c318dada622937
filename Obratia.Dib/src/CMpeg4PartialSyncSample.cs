/*
 * Wraps a native partial sync sample box derived from CMpeg4SyncSample, adding only constructors,
 * disposal and a Type code read from the native library at class initialization.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg4PartialSyncSample : CMpeg4SyncSample {
  private new HandleRef swigCPtr;

  /// <summary>
  /// The base gets the converted pointer. Dispose deletes through this class's own pointer only
  /// when the wrapper owns it, then hands over to CMpeg4SyncSample.
  /// </summary>
  public CMpeg4PartialSyncSample(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpeg4PartialSyncSample_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(CMpeg4PartialSyncSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4PartialSyncSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CMpeg4PartialSyncSample() : this(ModulePINVOKE.new_CMpeg4PartialSyncSample__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg4PartialSyncSample(long position, uint size) : this(ModulePINVOKE.new_CMpeg4PartialSyncSample__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public readonly static uint Type = ModulePINVOKE.CMpeg4PartialSyncSample_Type_get();
}

}
