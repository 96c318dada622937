/*
 * Wraps a native MPEG-2 AAC ADTS frame object in a managed class that forwards each member to an
 * entry point in ModulePINVOKE, passing the stored native handle. The wrapper records whether it
 * owns the native object. Dispose or the finalizer deletes that object only when the flag is set,
 * and then zeroes the handle. Most native calls check ModulePINVOKE.SWIGPendingException
 * afterwards and rethrow any exception the native side left pending, so failures arrive as managed
 * exceptions while ordinary outcomes come back as Result values. New native objects returned
 * through out parameters travel through a pointer-sized block of unmanaged memory, which is read
 * back and freed in a finally block.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2AacAdtsFrame : CObject, IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper as the HandleRef owner, which keeps the wrapper
  /// from being collected while a native call that received it is still running; the handle is zero
  /// once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing must delete the native object; it is cleared before the delete, so a
  /// second Dispose cannot delete the object again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; with cMemoryOwn true, this wrapper becomes responsible for
  /// deleting it, and each owning wrapper keeps its own flag.
  /// </summary>
  public CMpeg2AacAdtsFrame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields a zero handle for null, so passing null to a native entry point hands it a null pointer
  /// instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2AacAdtsFrame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// On the finalizer path, Dispose(false) still deletes an owned native object, because the
  /// ownership flag, not the disposing argument, decides.
  /// </summary>
  ~CMpeg2AacAdtsFrame() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the wrapper so concurrent Dispose calls and the finalizer cannot both see a nonzero
  /// handle with ownership set. A wrapper that does not own its pointer only forgets the handle;
  /// after that, every member passes a zero handle to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2AacAdtsFrame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for the interface pointer belonging to this object's raw handle and wraps
    // it with this instance as owner.
    return new HandleRef(this, ModulePINVOKE.CMpeg2AacAdtsFrame_CObject_GetInterfaceCPtr(swigCPtr.Handle)); }
  /// <summary>
  /// Has an empty body, so the calls from Upcast and the static Read leave the reference untouched.
  /// </summary>
  static public void AutoUpcast(ref CMpeg2AacAdtsFrame dibObject) {  }
  /// <summary>
  /// Null gives null. Otherwise Acquire runs on the source before an owning wrapper is built on its
  /// interface pointer, so disposing the new wrapper deletes through that pointer independently of
  /// the source wrapper.
  /// </summary>
  static public CMpeg2AacAdtsFrame Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpeg2AacAdtsFrame obj = new CMpeg2AacAdtsFrame(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref obj);
    return obj;
  }
  /// <summary>
  /// Builds a fresh debugger view on every read; nothing is cached.
  /// </summary>
  public object DebugProperties{ get { return global::Obratia.Dib.Module.DebugProperties.Create(this); } }
  /// <summary>
  /// Passed to the native reader as its integer value: NoAlignment 0, LengthAlignment 1,
  /// HeaderAlignment 2.
  /// </summary>
  public enum Alignment {
    NoAlignment,
    LengthAlignment,
    HeaderAlignment
  }

  /// <summary>
  /// Parses a frame from a memory stream into a new native object returned through frame. Because
  /// frame is set in the finally block, it is assigned even when a pending native exception is
  /// rethrown.
  /// </summary>
  static public Result Read(CMemoryStream stream, CMpeg2AacAdtsFrame.Alignment alignment, CMpeg2AdtsProperties extension, out CMpeg2AacAdtsFrame frame) {
    // Eight bytes are enough for one pointer on both 32-bit and 64-bit processes.
    IntPtr refPointer = Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef swig_refResult = new global::System.Runtime.InteropServices.HandleRef(refPointer, refPointer);

    // Zeroed first, so a native call that never writes the slot reads back as no frame rather than
    // leftover memory.
    Marshal.WriteIntPtr(refPointer, IntPtr.Zero);

    try
    {
      Result rv = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_Read__SWIG_0(CMemoryStream.getCPtr(stream), (int)alignment, CMpeg2AdtsProperties.getCPtr(extension), swig_refResult), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rv;
    }
    finally
    {
      IntPtr intPtr = Marshal.ReadIntPtr(refPointer);
      // Freed before wrapping; only the pointer value read from it is kept.
      Marshal.FreeHGlobal(refPointer);
      if (intPtr == IntPtr.Zero)
        frame = null;
      else
      {
        // The returned frame owns its native object, so the caller must Dispose it or leave it to
        // the finalizer.
        frame = new CMpeg2AacAdtsFrame(intPtr, true);
        AutoUpcast(ref frame);
      }
    }
  }
  
  /// <summary>
  /// Creates a new native frame owned by this wrapper; the chained constructor stores the pointer
  /// before the pending-exception check runs.
  /// </summary>
  public CMpeg2AacAdtsFrame() : this(ModulePINVOKE.new_CMpeg2AacAdtsFrame__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies another frame on the native side; a null frame reaches native code as a null pointer
  /// through getCPtr.
  /// </summary>
  public CMpeg2AacAdtsFrame(CMpeg2AacAdtsFrame frame) : this(ModulePINVOKE.new_CMpeg2AacAdtsFrame__SWIG_1(CMpeg2AacAdtsFrame.getCPtr(frame)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetPosition(swigCPtr);
    // Rethrows any exception native code left pending; without this check, the value from a failed
    // call would be returned as if valid.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVersion() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other Result-returning setters, reports its outcome through the returned Result; only
  /// a pending native exception throws.
  /// </summary>
  public Result SetVersion(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetVersion(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLayer() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLayer(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetLayer(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetProtectionAbsent() {
    bool ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetProtectionAbsent(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other setters, returns nothing, so the caller gets no Result for this flag.
  /// </summary>
  public void SetProtectionAbsent(bool value) {
    ModulePINVOKE.CMpeg2AacAdtsFrame_SetProtectionAbsent(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetProfile() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetProfile(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetProfile(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetProfile(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSamplingFrequencyIndex() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetSamplingFrequencyIndex(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSamplingFrequencyIndex(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetSamplingFrequencyIndex(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSamplingFrequency() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetSamplingFrequency(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetSamplingFrequency(int value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetSamplingFrequency(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChannelConfiguration() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetChannelConfiguration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelConfiguration(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetChannelConfiguration(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrameLength() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetFrameLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHeaderLength() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetHeaderLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetBufferFullness() {
    ushort ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetBufferFullness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDataBlockCount() {
    byte ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetDataBlockCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw pointer unwrapped, with no ownership taken by this class and no
  /// pending-exception check.
  /// </summary>
  public IntPtr GetHeader() {
    IntPtr ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetHeader(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer as an owning CByteArray, so each call yields a separate wrapper for
  /// the caller to dispose; a zero pointer yields null.
  /// </summary>
  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2AacAdtsFrame_GetBuffer(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    global::Obratia.Dib.CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetBuffer__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetBuffer__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes data straight to native code, so that memory must stay valid for at least the duration
  /// of the call.
  /// </summary>
  public Result SetBuffer(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetBuffer__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same out-pointer pattern as the static Read: buffer is assigned in finally, null
  /// when the native side left the slot zero, and otherwise an owning CByteArray.
  /// </summary>
  public Result GetFrame(out CByteArray buffer) {
    IntPtr refPointer = Marshal.AllocHGlobal(8);
    global::System.Runtime.InteropServices.HandleRef swig_refResult = new global::System.Runtime.InteropServices.HandleRef(refPointer, refPointer);

    Marshal.WriteIntPtr(refPointer, IntPtr.Zero);

    try
    {
      Result rv = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_GetFrame(swigCPtr, swig_refResult), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return rv;
    }
    finally
    {
      IntPtr intPtr = Marshal.ReadIntPtr(refPointer);
      Marshal.FreeHGlobal(refPointer);
      if (intPtr == IntPtr.Zero)
        buffer = null;
      else
      {
        buffer = new CByteArray(intPtr, true);
        global::Obratia.Dib.CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result SetFrame(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetFrame__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFrame(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetFrame__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the IntPtr SetBuffer overload, hands the raw address directly to native code.
  /// </summary>
  public Result SetFrame(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetFrame__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an opaque config wrapper; only its native pointer is forwarded.
  /// </summary>
  public Result SetHeaderFromConfig(SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig config) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_SetHeaderFromConfig(swigCPtr, SWIGTYPE_p_Obratia__Dib__CMpeg4AudioSpecificConfig.getCPtr(config)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads into this existing object from any CStream, unlike the static Read, which takes a
  /// CMemoryStream and creates a new frame.
  /// </summary>
  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes through the native object to the given stream; a null stream reaches native code as a
  /// null pointer.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2AacAdtsFrame_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UInt32 GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(UInt32 type) {
    bool ret = ModulePINVOKE.CMpeg2AacAdtsFrame_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Comes from the native object, so two wrappers around the same native object can return the
  /// same hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CString wrapper for the native result, or null for a zero pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2AacAdtsFrame_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    global::Obratia.Dib.CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences act on the native object directly and do not touch
  /// swigCMemOwn, so Dispose still deletes an owned object whatever they were used for.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2AacAdtsFrame_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2AacAdtsFrame_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2AacAdtsFrame_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the type is initialized; later native changes to this value
  /// are not seen here.
  /// </summary>
  public readonly static int SamplesPerFrame = ModulePINVOKE.CMpeg2AacAdtsFrame_SamplesPerFrame_get();
}

}
