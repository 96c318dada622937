/*
 * Wraps a native property-name object and, when built through Create, also holds an unmanaged ANSI
 * copy of the name string. Create copies the string with Marshal.StringToHGlobalAnsi, passes that
 * pointer to NativePropertyName.NativeCreate and records it on the result. Dispose frees that
 * buffer first, then deletes the native object if the wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class PropertyName : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Stays zero unless Create sets it; a null name also leaves it zero, because StringToHGlobalAnsi
  /// returns zero for null.
  /// </summary>
  private IntPtr name;

  public PropertyName(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PropertyName obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyName() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (name != IntPtr.Zero) {
          Marshal.FreeHGlobal(name);
          name = IntPtr.Zero;
      }
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_PropertyName(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public static PropertyName Create(string name) {
    IntPtr native = Marshal.StringToHGlobalAnsi(name);
    PropertyName prop = NativePropertyName.NativeCreate(native);
    prop.name = native;
    return prop;
  }

}

}
