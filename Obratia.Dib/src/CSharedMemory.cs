/*
 * Gives managed code a handle on a native shared-memory block. The static Create and
 * CreateExisting methods ask native code for a block by name and length, wrap the result, or
 * return null when none comes back. Byte access, bulk copy and the raw data address then go
 * through the held pointer. The class also implements CObject, so Upcast methods can take it.
 * swigCMemOwn tracks ownership, and the native object is deleted once, by Dispose or by the
 * finalizer, whichever runs first.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CSharedMemory : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; derived classes read and clear it
  /// in their own Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  public CSharedMemory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSharedMemory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false. Dispose() passes true and suppresses finalization, so a disposed
  /// object skips the finalizer.
  /// </summary>
  ~CSharedMemory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks, then clears ownership before the native delete and zeroes the handle, so later calls,
  /// including the finalizer's, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSharedMemory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit interface member, hidden from editor listings. It converts this object's pointer to
  /// the CObject interface address, which is what Upcast methods wrap.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSharedMemory_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CSharedMemory dibObject) {
  }

  public static CSharedMemory Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CSharedMemory obj = new CSharedMemory(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref obj);
    return obj;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// A zero pointer yields null, and any other pointer is wrapped with ownership. The string and
  /// CString overloads differ only in how the name is passed.
  /// </summary>
  public static CSharedMemory CreateExisting(string name, long length) {
    IntPtr cPtr = ModulePINVOKE.CSharedMemory_CreateExisting__SWIG_0(name, length);
    CSharedMemory ret = (cPtr == IntPtr.Zero) ? null : new CSharedMemory(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSharedMemory CreateExisting(CString name, long length) {
    IntPtr cPtr = ModulePINVOKE.CSharedMemory_CreateExisting__SWIG_1(CString.getCPtr(name), length);
    CSharedMemory ret = (cPtr == IntPtr.Zero) ? null : new CSharedMemory(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Differs from CreateExisting only in the native entry point called; the same null-on-zero rule
  /// applies.
  /// </summary>
  public static CSharedMemory Create(string name, long length) {
    IntPtr cPtr = ModulePINVOKE.CSharedMemory_Create__SWIG_0(name, length);
    CSharedMemory ret = (cPtr == IntPtr.Zero) ? null : new CSharedMemory(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSharedMemory Create(CString name, long length) {
    IntPtr cPtr = ModulePINVOKE.CSharedMemory_Create__SWIG_1(CString.getCPtr(name), length);
    CSharedMemory ret = (cPtr == IntPtr.Zero) ? null : new CSharedMemory(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// data is passed as a raw address and must cover at least length bytes. The status comes back as
  /// an owned Result unless the native side leaves an exception pending.
  /// </summary>
  public Result Copy(long offset, IntPtr data, long length) {
    Result ret = new Result(ModulePINVOKE.CSharedMemory_Copy(swigCPtr, offset, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, so the raw address is returned exactly as the
  /// native side gives it.
  /// </summary>
  public IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CSharedMemory_GetData(swigCPtr);
    return ret;
  }

  public Result SetByte(long index, byte value) {
    Result ret = new Result(ModulePINVOKE.CSharedMemory_SetByte(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetByte reports through a Result, while GetByte returns the byte itself, so a failed read
  /// surfaces only through the pending-exception check.
  /// </summary>
  public byte GetByte(long index) {
    byte ret = ModulePINVOKE.CSharedMemory_GetByte(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSharedMemory_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSharedMemory_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, this hides object.GetHashCode. Code holding the instance as
  /// object gets the managed hash, not the native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSharedMemory_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side gives a zero pointer; otherwise the returned CString owns
  /// its native string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSharedMemory_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward straight to the native object; the Upcast methods
  /// call Acquire before wrapping a pointer they will own.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSharedMemory_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSharedMemory_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSharedMemory_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
