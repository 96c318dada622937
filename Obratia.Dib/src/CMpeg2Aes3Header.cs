/*
 * Wraps one native header object behind a managed handle. Each accessor passes swigCPtr to a
 * ModulePINVOKE entry point and then rethrows any exception the native call left pending, so
 * native errors surface as .NET exceptions on the calling thread. Setters, Read and Write return a
 * Result that owns the native result it wraps. Lifetime follows swigCMemOwn: only an owning
 * wrapper calls the native delete, at most once, from Dispose or the finalizer. After that the
 * handle is zero, so any later call passes a null pointer to native code.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Obratia.Dib {
public class CMpeg2Aes3Header : CObject, IDisposable {
  /// <summary>
  /// Native object pointer; HandleRef keeps this wrapper reachable until a native call that uses it
  /// returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; it is cleared before the
  /// delete so a repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without calling native code; cMemoryOwn decides whether
  /// disposal deletes it.
  /// </summary>
  public CMpeg2Aes3Header(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Aes3Header obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than a
    // .NET exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: if Dispose was never called, owned native memory is still freed when the
  /// collector finalizes the wrapper.
  /// </summary>
  ~CMpeg2Aes3Header() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After explicit disposal the finalizer has nothing left to do, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises disposal on this instance, and the zero-handle check turns every call
    // after the first into a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Aes3Header(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so it stops
        // referring to memory it may no longer be able to reach.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Explicit interface member, so it is reachable only through a CObject reference; native code
    // supplies the interface pointer, which is tied to this wrapper.
    return new HandleRef(this, ModulePINVOKE.CMpeg2Aes3Header_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty body, so the call from Upcast leaves the wrapper unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2Aes3Header dibObject) {
  }

  public static CMpeg2Aes3Header Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source is acquired before the returned wrapper is built with ownership set over the same
    // interface pointer, which it will hand to the native delete on disposal.
    dibObject.Acquire();
    CMpeg2Aes3Header ret = new CMpeg2Aes3Header(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    // Each get builds a new object; nothing is cached.
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// The native constructor runs inside the chained this(...) call with ownership true, and only
  /// then is a pending native exception checked.
  /// </summary>
  public CMpeg2Aes3Header() : this(ModulePINVOKE.new_CMpeg2Aes3Header__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2Aes3Header(IntPtr header) : this(ModulePINVOKE.new_CMpeg2Aes3Header__SWIG_1(header), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor; a null header reaches the native side as a zero pointer through getCPtr.
  /// </summary>
  public CMpeg2Aes3Header(CMpeg2Aes3Header header) : this(ModulePINVOKE.new_CMpeg2Aes3Header__SWIG_2(CMpeg2Aes3Header.getCPtr(header)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetAudioPacketSize() {
    int ret = ModulePINVOKE.CMpeg2Aes3Header_GetAudioPacketSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetAudioPacketSize(int value) {
    // A setter's outcome comes back as a Result; an exception is thrown only when native code left
    // one pending.
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Header_SetAudioPacketSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CMpeg2Aes3Header_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannels(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Header_SetChannels(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChannelIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2Aes3Header_GetChannelIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelIdentifier(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Header_SetChannelIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitsPerSample() {
    int ret = ModulePINVOKE.CMpeg2Aes3Header_GetBitsPerSample(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitsPerSample(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Header_SetBitsPerSample(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No matching setter exists in this wrapper, so this value is read-only from .NET.
  /// </summary>
  public int GetBytesPerFrame() {
    int ret = ModulePINVOKE.CMpeg2Aes3Header_GetBytesPerFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2Aes3Header_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    // A null reader is passed as a zero pointer.
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Header_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Aes3Header_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Aes3Header_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Aes3Header_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Aes3Header_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Aes3Header_ToString(swigCPtr);
    // A zero pointer from native code yields null; otherwise the CString owns the returned native
    // string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2Aes3Header_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2Aes3Header_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Aes3Header_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
