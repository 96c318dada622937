namespace Obratia.Dib {
/// <summary>CMpegAudioFrame class.</summary>
/// <remarks>
/// Represents a MPEG audio frame in a bit stream.  Provides methods for
/// reading and writing the frame, inspecting the frame header, and
/// calculating the length of the frame.
/// </remarks>
/// <seealso cref="CStream" />
/// <seealso cref="CMpegAudioFrame.Alignment" />
public class CMpegAudioFrame : 
    CObject,
    System.IDisposable
 {
  /// <summary>
  /// The numeric values are passed to native code as int by both static Read overloads, so they
  /// must keep matching what the native side expects.
  /// </summary>
  public enum Alignment {
    /// <summary>Frame begins at the start of the bitstream</summary>
    /// <remarks>Frame begins at the start of the bitstream</remarks>
    NoAlignment = (int)0,
/// <summary>Frame begins after the length of the preceeding frame.</summary>
/// <remarks>Frame begins after the length of the preceeding frame.</remarks>
LengthAlignment = (int)1,
/// <summary>Search bitstream for frame header signature "0xfff".</summary>
/// <remarks>Search bitstream for frame header signature "0xfff".</remarks>
HeaderAlignment = (int)2
  }

  /// <summary>
  /// Holding the pointer in a HandleRef with this wrapper as its owner keeps the wrapper reachable
  /// until each native call returns. Otherwise the finalizer could delete the object in the middle
  /// of a call.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose and the finalizer delete the native object. When false, they only drop the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing cMemoryOwn as true hands deletion of cPtr to this wrapper. Two owning wrappers over
  /// one pointer without an extra Acquire would each delete it.
  /// </summary>
  public CMpegAudioFrame(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpegAudioFrame obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer rather than an
    // exception being raised here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }


  ~CMpegAudioFrame() {
    // The finalizer takes the same path as Dispose, so an undisposed owning wrapper still deletes
    // its native object once it is collected.
    Dispose(false);
  }

  /// <summary>Releases all resources used by this instance.</summary>
  /// <remarks>Releases all resources used by this instance.</remarks>
  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the native object is already gone, so the finalizer would have
    // nothing left to do.
    System.GC.SuppressFinalize(this);
  }

  /// <summary>Releases all resources used by this instance.</summary>
  /// <remarks>Releases all resources used by this instance.</remarks>
  // The disposing argument is not used by the generated code, but should not be changed.
  protected virtual void Dispose(bool disposing) {
    // The lock serializes Dispose with the finalizer and with other threads, so two of them cannot
    // both pass the ownership test.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a repeated or concurrent Dispose
          // cannot delete the same pointer twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAudioFrame(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose a no-op, and it applies to non-owning
        // wrappers too.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from IntelliSense and implemented explicitly, so it can only be reached through a
  /// CObject reference.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpegAudioFrame_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Sets an actual subclass of CMemory if this is a pointer to one.
  /// </summary>
  /// <remarks>
  /// Sets an actual subclass of CMemory if this is a pointer to one.
  /// </remarks>
  /// <param name="dibObject">Object to cast.</param>
  public static void AutoUpcast(ref CMpegAudioFrame dibObject) {
  }

  /// <summary>
  /// Returns a CMpegAudioFrame instance for the given input.
  /// </summary>
  /// <remarks>
  /// Returns a CMpegAudioFrame instance for the given input.
  /// </remarks>
  /// <param name="dibObject">Object to cast.</param>
public static CMpegAudioFrame Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // The extra reference is taken before wrapping with ownership. The new wrapper deletes its
    // pointer on dispose independently of dibObject, which keeps its own.
    dibObject.Acquire();
    // The interface pointer comes from dibObject's native object, so the result shares that object
    // and does not copy it.
    CMpegAudioFrame temp = new CMpegAudioFrame(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref temp);
    return temp;
  }

public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Determines whether a header buffer has the MPEG bitstream signature (0xFF).
  /// </summary>
  /// <remarks>
  /// Determines whether a pointer to a buffer has the MPEG bitstream signature (0xFF).
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header to test.</param>
  public static bool HasSyncWord(nint header) {
    bool ret = ModulePINVOKE.CMpegAudioFrame_HasSyncWord(header);
    // Native errors are stored during the call and rethrown here. This check must come after the
    // call and before the value is used.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the version ID for the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the version ID for the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static byte GetVersion(nint header) {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetVersion__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the layer ID for the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the layer ID for the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static byte GetLayer(nint header) {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetLayer__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns true if the protection bit is absent.
  /// </summary>
  /// <remarks>
  /// Returns true if the protection bit is absent.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static bool GetProtectionAbsent(nint header) {
    bool ret = ModulePINVOKE.CMpegAudioFrame_GetProtectionAbsent(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the bit rate index in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the bit rate index in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static byte GetBitRateIndex(nint header) {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetBitRateIndex(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the bit rate calculated from the bit rate index in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the bit rate calculated from the bit rate index in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static int GetBitRate(nint header) {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetBitRate__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the sampling frequency index in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the sampling frequency index in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static byte GetSamplingFrequencyIndex(nint header) {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetSamplingFrequencyIndex(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the sampling frequency calculated from the sampling frequency index
  /// in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the sampling frequency calculated from the sampling frequency index
  /// in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static int GetSamplingFrequency(nint header) {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetSamplingFrequency__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the padding bit in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the padding bit in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static byte GetPadding(nint header) {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetPadding(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the channel mode in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the channel mode in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static byte GetChannelMode(nint header) {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetChannelMode__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the copyright bit in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the copyright bit in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static bool GetCopyright(nint header) {
    bool ret = ModulePINVOKE.CMpegAudioFrame_GetCopyright(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the original bit in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the original bit in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static bool GetOriginal(nint header) {
    bool ret = ModulePINVOKE.CMpegAudioFrame_GetOriginal(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the number of samples per frame in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the number of samples per frame in the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static int GetSamplesPerFrame(nint header) {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetSamplesPerFrame__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the length in bytes of the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the length in bytes of the MPEG audio frame.
  /// </remarks>
  /// <param name="header">Pointer to a buffer containing a frame header.</param>
  public static int GetFrameLength(nint header) {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetFrameLength__SWIG_0(header);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Reads an MPEG audio frame from a buffer.</summary>
  /// <remarks>Reads an MPEG audio frame from a buffer.</remarks>
  /// <param name="buffer">
  /// Buffer containing the audio frame.
  /// </param>
  /// <param name="alignment">Position of the buffer in the bitstream.</param>
  /// <param name="frame">Pointer to frame; null if invalid frame.</param>
  /// <returns>
  /// Result.OkSuccess if a valid frame was found.
  /// Result.OkEndOfFile if the bitstream ended before a frame could be found.
  /// A parse Result if a frame was found but has an unsupported header.
  /// </returns>
  public static Result Read(CByteArray buffer, Alignment alignment, out CMpegAudioFrame frame) {
    // Eight bytes hold one native pointer on both 32-bit and 64-bit processes. Native code writes
    // the found frame's pointer into this slot.
    nint cPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
        System.Runtime.InteropServices.HandleRef frameRef = new System.Runtime.InteropServices.HandleRef(cPtr, cPtr);
        // The slot is zeroed before the call, so if native code never writes a frame, the finally
        // block reads zero and reports a null frame instead of garbage.
        System.Runtime.InteropServices.Marshal.WriteIntPtr(cPtr, System.IntPtr.Zero);
    try {
      // The Result wrapper takes ownership of the returned native result.
      Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_Read__SWIG_0(CByteArray.getCPtr(buffer), (int)alignment, frameRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // This runs even when a pending exception is thrown. As a result, the slot is always freed
      // and frame is always assigned, and a frame written before the failure is still wrapped and
      // owned instead of leaked.
      System.IntPtr handle = System.Runtime.InteropServices.Marshal.ReadIntPtr(cPtr);
      // The slot is freed right after it is read; only the copied handle is used afterwards.
      System.Runtime.InteropServices.Marshal.FreeHGlobal(cPtr);
      if (handle == System.IntPtr.Zero) {
        frame = null;
      } else {
        // The returned frame is owned by the caller's wrapper and should be disposed when it is no
        // longer needed.
        frame = new CMpegAudioFrame(handle, true);
        AutoUpcast(ref frame);
      }
    }
}

  /// <summary>Reads an MPEG audio frame from a stream.</summary>
  /// <remarks>Reads an MPEG audio frame from a stream.</remarks>
  /// <param name="stream">
  /// Stream from which to read the audio frame; the position of the
  /// stream is updated.
  /// </param>
  /// <param name="alignment">Position of the next frame in the stream.</param>
  /// <param name="frame">Pointer to frame; null if invalid frame.</param>
  /// <returns>
  /// Result.OkSuccess if a valid frame was found.
  /// Result.OkEndOfFile if the bitstream ended before a frame could be found.
  /// A parse Result if a frame was found but has an unsupported header.
  /// </returns>
  public static Result Read(CMemoryStream stream, Alignment alignment, out CMpegAudioFrame frame) {
    // This uses the same out-pointer slot as the buffer overload: eight bytes, zeroed before the
    // call and read and freed in finally.
    nint cPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(8);
        System.Runtime.InteropServices.HandleRef frameRef = new System.Runtime.InteropServices.HandleRef(cPtr, cPtr);
        System.Runtime.InteropServices.Marshal.WriteIntPtr(cPtr, System.IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_Read__SWIG_1(CMemoryStream.getCPtr(stream), (int)alignment, frameRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // This runs on every exit path, so the slot never leaks and frame is null whenever native
      // code wrote no pointer.
      System.IntPtr handle = System.Runtime.InteropServices.Marshal.ReadIntPtr(cPtr);
      System.Runtime.InteropServices.Marshal.FreeHGlobal(cPtr);
      if (handle == System.IntPtr.Zero) {
        frame = null;
      } else {
        frame = new CMpegAudioFrame(handle, true);
        AutoUpcast(ref frame);
      }
    }
}

  /// <summary>Constructs a new instance of CMpegAudioFrame.</summary>
  /// <remarks>Constructs a new instance of CMpegAudioFrame.</remarks>
  public CMpegAudioFrame() : this(ModulePINVOKE.new_CMpegAudioFrame(), true) {
    // If the native constructor raised an error, this throws after the base constructor has
    // already stored the returned pointer with ownership. The finalizer then still deletes that
    // pointer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the bit stream position of the beginning of the audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the bit stream position of the beginning of the audio frame.
  /// </remarks>
  public long GetPosition() {
    long ret = ModulePINVOKE.CMpegAudioFrame_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the length in bytes of the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the length in bytes of the MPEG audio frame.
  /// </remarks>
  public int GetFrameLength() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetFrameLength__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the version ID for the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the version ID for the MPEG audio frame.
  /// </remarks>
  public byte GetVersion() {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetVersion__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the layer ID for the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the layer ID for the MPEG audio frame.
  /// </remarks>
  public byte GetLayer() {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetLayer__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the sampling frequency calculated from the sampling frequency index
  /// in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the sampling frequency calculated from the sampling frequency index
  /// in the MPEG audio frame.
  /// </remarks>
  public int GetSamplingFrequency() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetSamplingFrequency__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the channel mode in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the channel mode in the MPEG audio frame.
  /// </remarks>
  public byte GetChannelMode() {
    byte ret = ModulePINVOKE.CMpegAudioFrame_GetChannelMode__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the number of channels in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the number of channels in the MPEG audio frame.
  /// </remarks>
  public int GetChannels() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetChannels(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the number of samples per frame in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the number of samples per frame in the MPEG audio frame.
  /// </remarks>
  public int GetSamplesPerFrame() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetSamplesPerFrame__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the bit rate calculated from the bit rate index in the MPEG audio frame.
  /// </summary>
  /// <remarks>
  /// Returns the bit rate calculated from the bit rate index in the MPEG audio frame.
  /// </remarks>
  public int GetBitRate() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetBitRate__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Returns the buffer containing the MPEG audio frame.</summary>
  /// <remarks>Returns the buffer containing the MPEG audio frame.</remarks>
  public CByteArray GetBuffer() {
    nint cPtr = ModulePINVOKE.CMpegAudioFrame_GetBuffer(swigCPtr);
    // A zero pointer means no buffer and gives null. Otherwise the caller owns the new CByteArray
    // wrapper and should dispose it.
    CByteArray ret = (cPtr == System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    // The pointer is wrapped before this check, so if an exception is thrown, the owned wrapper's
    // finalizer still deletes the native buffer.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the buffer containing the MPEG frame; the entire buffer is used.
  /// </summary>
  /// <remarks>
  /// Sets the buffer containing the MPEG frame; the entire buffer is used.
  /// </remarks>
  public Result SetBuffer(CByteArray buffer) {
    // A null buffer reaches native code as a null pointer, because getCPtr maps null to a zero
    // handle.
    Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_SetBuffer__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Sets the data in a buffer containing an MPEG audio frame.</summary>
  /// <remarks>Sets the data in a buffer containing an MPEG audio frame.</remarks>
  /// <param name="buffer">Buffer in which to set the audio frame.</param>
  /// <param name="length">
  /// Length of the audio frame; if -1 is passed, the entire buffer is set.
  /// </param>
  public Result SetBuffer(CByteArray buffer, int length) {
    // Passing -1 as length uses the whole buffer, the same as the single-argument overload.
    Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_SetBuffer__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Sets the data in a buffer containing an MPEG audio frame.</summary>
  /// <remarks>Sets the data in a buffer containing an MPEG audio frame.</remarks>
  /// <param name="data">Data to set in the buffer.</param>
  /// <param name="length">Length of the audio frame.</param>
  public Result SetBuffer(nint data, int length) {
    // data is a raw native address, and length must not exceed the bytes readable from it. Nothing
    // on the managed side checks this.
    Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_SetBuffer__SWIG_2(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Returns the length of the MPEG audio frame.</summary>
  /// <remarks>Returns the length of the MPEG audio frame.</remarks>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Reads an MPEG audio frame from a stream.</summary>
  /// <remarks>Reads an MPEG audio frame from a stream.</remarks>
  public Result Read(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_Read__SWIG_2(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Reads an MPEG audio frame from a stream.</summary>
  /// <remarks>Reads an MPEG audio frame from a stream.</remarks>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_Read__SWIG_3(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Writes the MPEG audio frame to a stream.</summary>
  /// <remarks>Writes the MPEG audio frame to a stream.</remarks>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAudioFrame_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Returns the type ID for the class.</summary>
  /// <remarks>Returns the type ID for the class.</remarks>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAudioFrame_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Returns true if this an instance of a given type.</summary>
  /// <remarks>Returns true if this an instance of a given type.</remarks>
public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAudioFrame_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Returns a hash code for the object.</summary>
  /// <remarks>Returns a hash code for the object.</remarks>
  public new virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a string representation of the object's contents.
  /// </summary>
  /// <remarks>
  /// Returns a string representation of the object's contents.
  /// </remarks>
public new virtual CString ToString() {
    nint cPtr = ModulePINVOKE.CMpegAudioFrame_ToString(swigCPtr);
    // A zero pointer gives null. Otherwise the caller owns the returned CString wrapper.
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Increments the reference count by one.</summary>
  /// <remarks>Increments the reference count by one.</remarks>
  public void Acquire() {
    // Each Acquire here needs a matching Release. Dispose on an owning wrapper is separate and
    // does not stand in for it.
    ModulePINVOKE.CMpegAudioFrame_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Decrements the reference count by one.</summary>
  /// <remarks>
  /// Decrements the reference count by one; if the reference
  /// count is zero after the decrement, the object is deleted.
  /// </remarks>
  public void Release() {
    // If this drops the count to zero, the native object is deleted while this wrapper still holds
    // its pointer. After that, nothing but Dispose should be called on the wrapper.
    ModulePINVOKE.CMpegAudioFrame_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Returns the number of times Acquire has been called on this object.</summary>
  /// <remarks>Returns the number of times Acquire has been called on this object.</remarks>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAudioFrame_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
