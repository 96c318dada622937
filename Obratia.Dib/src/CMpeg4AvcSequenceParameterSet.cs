/*
 * Holds a native AVC sequence parameter set by HandleRef and frees it through
 * ModulePINVOKE.delete_CMpeg4AvcSequenceParameterSet on Dispose or in the finalizer, but only when
 * it owns it. getCPtr hands the pointer to native calls.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of a native AVC sequence parameter set, which a picture parameter set is written against.
/// </summary>
public class CMpeg4AvcSequenceParameterSet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CMpeg4AvcSequenceParameterSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, so native calls receive a null pointer.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4AvcSequenceParameterSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg4AvcSequenceParameterSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes, and it clears the flag first so the delete runs once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcSequenceParameterSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
