/*
 * Gives native calls the Point32's pointer through getCPtr and guards disposal with a lock, so the
 * native value is freed at most once, from either Dispose or the finalizer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper of a native Point32 value. An owning wrapper deletes the native value when disposed.
/// </summary>
public class Point32 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Point32(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// null maps to a zero handle, which native code receives as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(Point32 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Point32() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_Point32(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
