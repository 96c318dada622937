/*
 * Wraps a native MPEG audio header object so managed code can read and set its fields, parse it
 * from and write it to a stream or byte array, and manage its lifetime. Every member forwards to a
 * ModulePINVOKE entry point. After each call the member checks SWIGPendingException and rethrows
 * any error the native side recorded. Two parallel sets of getters exist: static ones that take a
 * raw header pointer, and instance ones that read this wrapper's own native object. Lifetime is
 * controlled through Dispose, the finalizer and the native reference-count calls Acquire, Release
 * and GetReferences.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMpegAudioHeader : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable while a call that uses
  /// the handle is in progress; it is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; Dispose clears it before
  /// deleting, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without any native call; cMemoryOwn decides whether
  /// disposing this wrapper deletes the object.
  /// </summary>
  public CMpegAudioHeader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a zero handle for a null wrapper, so methods taking an optional argument pass a null
  /// pointer to native code instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(CMpegAudioHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it releases
  /// the native object with disposing set to false.
  /// </summary>
  ~CMpegAudioHeader() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps a finalizer and an explicit Dispose from deleting together. The zero-handle
  /// check makes repeated calls do nothing. The handle is cleared even when this wrapper does not
  /// own the object, so later calls see a zero pointer rather than a stale one.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAudioHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this object's CObject interface pointer; Upcast uses the same call
    // on the source object to find the pointer it wraps.
    return new HandleRef(this, ModulePINVOKE.CMpegAudioHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  // ----- Automatic upcast section -----
  public static void AutoUpcast(ref CMpegAudioHeader dibObject) {
  }


  /// <summary>
  /// Builds a CMpegAudioHeader wrapper over an object known only as CObject, returning null for
  /// null input. The source is acquired first because the new wrapper owns the same native object
  /// and deletes it when disposed, while the source wrapper still refers to it.
  /// </summary>
  public static CMpegAudioHeader Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    dibObject.Acquire();
    CMpegAudioHeader result = new CMpegAudioHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref result);
    return result;
  }


  /// <summary>
  /// Builds a debug view on each read rather than caching one.
  /// </summary>
  public object DebugProperties { get { return Obratia.Dib.Module.DebugProperties.Create(this); } }

  /// <summary>
  /// These static readonly values are fetched from native code once, in declaration order, when the
  /// class is first initialized; unlike the methods below, they do not check for a pending native
  /// exception.
  /// </summary>
  public static readonly byte Mpeg1 = ModulePINVOKE.CMpegAudioHeader_Mpeg1_get();
  public static readonly byte Mpeg2 = ModulePINVOKE.CMpegAudioHeader_Mpeg2_get();
  public static readonly byte Mpeg25 = ModulePINVOKE.CMpegAudioHeader_Mpeg25_get();
  public static readonly byte Layer1 = ModulePINVOKE.CMpegAudioHeader_Layer1_get();
  public static readonly byte Layer2 = ModulePINVOKE.CMpegAudioHeader_Layer2_get();
  public static readonly byte Layer3 = ModulePINVOKE.CMpegAudioHeader_Layer3_get();
  public static readonly byte Stereo = ModulePINVOKE.CMpegAudioHeader_Stereo_get();
  public static readonly byte JointStereo = ModulePINVOKE.CMpegAudioHeader_JointStereo_get();
  public static readonly byte Dual = ModulePINVOKE.CMpegAudioHeader_Dual_get();
  public static readonly byte Mono = ModulePINVOKE.CMpegAudioHeader_Mono_get();
  public static readonly int HeaderLength = ModulePINVOKE.CMpegAudioHeader_HeaderLength_get();
  /// <summary>
  /// The static overloads read fields straight from the memory at header without building a
  /// wrapper. The pointer is passed unchanged to native code, so the caller must keep it valid for
  /// the call.
  /// </summary>
  public static bool HasSyncWord(IntPtr header) {
    bool ret = ModulePINVOKE.CMpegAudioHeader_HasSyncWord__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetVersion(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetVersion__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetLayer(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetLayer__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetProtectionAbsent(IntPtr header) {
    bool ret = ModulePINVOKE.CMpegAudioHeader_GetProtectionAbsent__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetBitRateIndex(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetBitRateIndex__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the bit rate the native side derives from the header, as opposed to GetBitRateIndex,
  /// which returns the raw field.
  /// </summary>
  public static int GetBitRate(IntPtr header) {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetBitRate__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetSamplingFrequencyIndex(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetSamplingFrequencyIndex__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the derived sampling frequency; GetSamplingFrequencyIndex gives the raw field it comes
  /// from.
  /// </summary>
  public static int GetSamplingFrequency(IntPtr header) {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetSamplingFrequency__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetPadding(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetPadding__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetPrivateBit(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetPrivateBit__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetChannelMode(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetChannelMode__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetModeExtension(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetModeExtension__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetCopyright(IntPtr header) {
    bool ret = ModulePINVOKE.CMpegAudioHeader_GetCopyright__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool GetOriginal(IntPtr header) {
    bool ret = ModulePINVOKE.CMpegAudioHeader_GetOriginal__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte GetEmphasis(IntPtr header) {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetEmphasis__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Samples per frame and frame length are both worked out natively from several header fields
  /// together.
  /// </summary>
  public static int GetSamplesPerFrame(IntPtr header) {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetSamplesPerFrame__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetFrameLength(IntPtr header) {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetFrameLength__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native header and takes ownership of it, so disposing this wrapper deletes it.
  /// The pending-exception check runs after the base constructor has already stored the pointer.
  /// </summary>
  public CMpegAudioHeader() : this(ModulePINVOKE.new_CMpegAudioHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// From here on, the instance getters read the fields of this wrapper's own native object through
  /// the second native overload of each call.
  /// </summary>
  public bool HasSyncWord() {
    bool ret = ModulePINVOKE.CMpegAudioHeader_HasSyncWord__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVersion() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetVersion__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters report their outcome as a Result that wraps and owns the native result object, not as
  /// an exception; callers must inspect it.
  /// </summary>
  public Result SetVersion(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioHeader_SetVersion(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetLayer() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetLayer__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLayer(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioHeader_SetLayer(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetProtectionAbsent() {
    bool ret = ModulePINVOKE.CMpegAudioHeader_GetProtectionAbsent__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetBitRateIndex() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetBitRateIndex__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitRate() {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetBitRate__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSamplingFrequencyIndex() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetSamplingFrequencyIndex__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSamplingFrequency() {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetSamplingFrequency__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPadding() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetPadding__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPrivateBit() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetPrivateBit__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChannelMode() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetChannelMode__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exists only on instances, with no static pointer-based form; the count comes from the native
  /// side.
  /// </summary>
  public int GetChannels() {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetModeExtension() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetModeExtension__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCopyright() {
    bool ret = ModulePINVOKE.CMpegAudioHeader_GetCopyright__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetOriginal() {
    bool ret = ModulePINVOKE.CMpegAudioHeader_GetOriginal__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetEmphasis() {
    byte ret = ModulePINVOKE.CMpegAudioHeader_GetEmphasis__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSamplesPerFrame() {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetSamplesPerFrame__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrameLength() {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetFrameLength__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parses the header from the stream into this object. The Result reports failure, and a null
  /// stream is passed on as a zero pointer.
  /// </summary>
  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioHeader_Read__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same parse as the stream overload, but reading from a byte array.
  /// </summary>
  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioHeader_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serializes this object's fields to the stream; the byte-array overload below writes the same
  /// data into a buffer.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioHeader_Write__SWIG_0(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioHeader_Write__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller-supplied properties object; the Result tells whether it succeeded.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioHeader_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAudioHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type checks are answered by the native object.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAudioHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from the native object, so wrappers over the same native data can share a hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code becomes null. Otherwise the wrapper owns the returned string,
  /// and AutoUpcast may replace it with a more specific wrapper.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAudioHeader_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native reference count directly and do not touch swigCMemOwn or
  /// the handle. Each Acquire should be matched by a Release, separately from Dispose.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAudioHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAudioHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports the current native reference count, which helps check that Acquire and Release calls
  /// are balanced.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAudioHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
