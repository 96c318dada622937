/*
 * Wraps a native correction record. The HandleRef holds its pointer, and when swigCMemOwn is set,
 * ModulePINVOKE.delete_CCorrectionAnalysis frees it on Dispose or in the finalizer. Subclasses
 * supply GetLength, Read, Write and GetProperties.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the correction records of an analysis (CPictureCorrection): each one reads, writes and lists itself.
/// </summary>
public abstract class CCorrectionAnalysis : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, the native object is freed elsewhere and this wrapper only points at
  /// it.
  /// </summary>
  public CCorrectionAnalysis(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CCorrectionAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CCorrectionAnalysis() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Clearing the owner flag and zeroing the handle under the lock make a second Dispose do
    // nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CCorrectionAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public abstract int GetLength();

  public abstract Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length);

  public abstract Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer);

  public abstract Result GetProperties(CProperties properties);

}

}
