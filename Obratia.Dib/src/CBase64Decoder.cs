/*
 * Wraps a native decoder object behind the CStream interface, so decoding can be driven through
 * the same stream calls as other streams. Every member passes its arguments through ModulePINVOKE
 * to a native function. Each then checks ModulePINVOKE.SWIGPendingException and rethrows anything
 * the native side queued, so native failures reach callers as .NET exceptions. The wrapper keeps
 * the unconverted native pointer in swigCPtr, while the base CStream receives the pointer
 * converted by CBase64Decoder_SWIGUpcast. The static Decode overloads decode in one call without
 * keeping a stream, giving the bytes either through an out parameter beside a Result or as the
 * return value.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Instances are either built from an encoded string or CString, or adopted from an existing native
/// pointer through the (IntPtr, bool) constructor or Upcast.
/// </summary>
public class CBase64Decoder : CStream {
  /// <summary>
  /// The same native pointer is stored twice in different forms: converted for the base class and
  /// unchanged in swigCPtr for this class's calls. With cMemoryOwn true, Dispose deletes the native
  /// object.
  /// </summary>
  public CBase64Decoder(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CBase64Decoder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so static calls receive a null native pointer instead of
  /// throwing NullReferenceException in managed code.
  /// </summary>
  public static HandleRef getCPtr(CBase64Decoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes disposal on this instance. The ownership flag is cleared before
  /// delete_CBase64Decoder runs, and the handle is zeroed afterwards. A second Dispose therefore
  /// skips the native delete but still reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBase64Decoder(swigCPtr);
        }
        // After this, any method call on the disposed wrapper passes a zero handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
private HandleRef swigCPtr;

  /// <summary>
  /// The body is empty, so the reference passed in is left exactly as it was.
  /// </summary>
  public new static void AutoUpcast(ref CBase64Decoder dibObject) {
  }

  /// <summary>
  /// A null input returns null. Acquire runs on the source before the new wrapper is created with
  /// ownership true over the same interface pointer, and that wrapper deletes the pointer when
  /// disposed.
  /// </summary>
  public new static CBase64Decoder Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CBase64Decoder rtnValue = new CBase64Decoder(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rtnValue);
    return rtnValue;
  }


  /// <summary>
  /// Hides the base property and builds a new object through Module.DebugProperties.Create on every
  /// read.
  /// </summary>
  public new object DebugProperties { get {
          return Module.DebugProperties.Create(this);
        } 
    }

  /// <summary>
  /// The four constructors differ only in whether the input is a string or a CString and whether
  /// forward is passed. Each delegates to the owning (IntPtr, true) constructor, then checks for a
  /// pending native exception, so the throw happens after the wrapper already exists.
  /// </summary>
  public CBase64Decoder(string encoded, string forward) : this(ModulePINVOKE.new_CBase64Decoder__SWIG_0(encoded, forward), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBase64Decoder(string encoded) : this(ModulePINVOKE.new_CBase64Decoder__SWIG_1(encoded), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBase64Decoder(CString encoded, string forward) : this(ModulePINVOKE.new_CBase64Decoder__SWIG_2(CString.getCPtr(encoded), forward), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBase64Decoder(CString encoded) : this(ModulePINVOKE.new_CBase64Decoder__SWIG_3(CString.getCPtr(encoded)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// CanRead, CanSeek and CanWrite ask the native object each time and cache nothing.
  /// </summary>
  public override bool CanRead() {
    bool ret = ModulePINVOKE.CBase64Decoder_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanSeek() {
    bool ret = ModulePINVOKE.CBase64Decoder_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanWrite() {
    bool ret = ModulePINVOKE.CBase64Decoder_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLength and GetAvailableLength are not overrides, so they are only reachable through a
  /// CBase64Decoder reference, not through CStream.
  /// </summary>
  public long GetLength() {
    long ret = ModulePINVOKE.CBase64Decoder_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetAvailableLength() {
    long ret = ModulePINVOKE.CBase64Decoder_GetAvailableLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetPosition() {
    long ret = ModulePINVOKE.CBase64Decoder_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call fills bytesRead. The returned Result is wrapped with ownership true, so
  /// disposing it releases the native result.
  /// </summary>
  public override Result Read(IntPtr buffer, int length, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Read__SWIG_0(swigCPtr, buffer, length, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CByteArray buffer, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int ReadByte() {
    int ret = ModulePINVOKE.CBase64Decoder_ReadByte(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The origin enum is passed as its integer value, so the numeric values of CStream.SeekOrigin
  /// must match what the native Seek expects.
  /// </summary>
  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(IntPtr buffer, int offset, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Write__SWIG_0(swigCPtr, buffer, offset, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(IntPtr buffer, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Write__SWIG_1(swigCPtr, buffer, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Write__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer), out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These Read and Write overloads report no byte count, only a Result.
  /// </summary>
  public Result Read(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Read__SWIG_2_0(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Read__SWIG_2_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer, int offset, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Write__SWIG_3_0(swigCPtr, CByteArray.getCPtr(buffer), offset, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Write__SWIG_3_1(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Write__SWIG_3_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer, int offset, int length) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_Write__SWIG_3_3(swigCPtr, CByteArray.getCPtr(buffer), offset, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The out bytesWritten overload overrides CStream, while the overload below it is specific to
  /// this class.
  /// </summary>
  public override Result WriteByte(byte value, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_WriteByte_SWIG_0_0(swigCPtr, value, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteByte(byte value) {
    Result ret = new Result(ModulePINVOKE.CBase64Decoder_WriteByte_SWIG_0_1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Decodes encoded with forward in one call. The out array is created natively and passed back
  /// through a pointer-sized slot in unmanaged memory.
  /// </summary>
  public static Result Decode(string encoded, out CByteArray decoded, string forward) {
    // Eight bytes hold one pointer on both 32-bit and 64-bit processes.
    IntPtr cPtr_decoded = Marshal.AllocHGlobal(8);
    HandleRef swig_ref_cPtr_decoded = new HandleRef(cPtr_decoded, cPtr_decoded);
    // Zeroing the slot first means that if the native call never stores an array, the finally
    // block sees zero and sets decoded to null.
    Marshal.WriteIntPtr(cPtr_decoded, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CBase64Decoder_Decode__SWIG_0(encoded, swig_ref_cPtr_decoded, forward), true);
      // If this throws, the finally block still runs, so a native array that was already produced
      // is wrapped and owned, and the slot is freed.
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      // The out parameter is assigned inside finally, so it has a value on every path, including
      // when the call above throws.
      IntPtr managed_decoded = Marshal.ReadIntPtr(cPtr_decoded);
      Marshal.FreeHGlobal(cPtr_decoded);
      if (managed_decoded != IntPtr.Zero) {
        // Ownership true makes the new CByteArray responsible for deleting the native array.
        decoded = new CByteArray(managed_decoded, true);
        CByteArray.AutoUpcast(ref decoded);
      } else {
        decoded = null;
      }
    }
    return ret;
  }

  /// <summary>
  /// Same as the overload above, without forward.
  /// </summary>
  public static Result Decode(string encoded, out CByteArray decoded) {
    IntPtr cPtr_decoded = Marshal.AllocHGlobal(8);
    HandleRef swig_ref_cPtr_decoded = new HandleRef(cPtr_decoded, cPtr_decoded);
    Marshal.WriteIntPtr(cPtr_decoded, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CBase64Decoder_Decode__SWIG_1(encoded, swig_ref_cPtr_decoded), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr managed_decoded = Marshal.ReadIntPtr(cPtr_decoded);
      Marshal.FreeHGlobal(cPtr_decoded);
      if (managed_decoded != IntPtr.Zero) {
        decoded = new CByteArray(managed_decoded, true);
        CByteArray.AutoUpcast(ref decoded);
      } else {
        decoded = null;
      }
    }
    return ret;
  }

  /// <summary>
  /// Returns the array directly instead of a Result. A zero pointer becomes null, and AutoUpcast is
  /// still called on it. The pending-exception check runs after wrapping, so a returned pointer is
  /// already owned when the throw happens.
  /// </summary>
  public static CByteArray Decode(string encoded, string forward) {
    IntPtr cPtr = ModulePINVOKE.CBase64Decoder_Decode__SWIG_2(encoded, forward);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CByteArray Decode(string encoded) {
    IntPtr cPtr = ModulePINVOKE.CBase64Decoder_Decode__SWIG_3(encoded);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The CString input is passed by its handle, and a null CString becomes a zero pointer through
  /// getCPtr. The out-slot handling matches the string overloads.
  /// </summary>
  public static Result Decode(CString encoded, out CByteArray decoded, string forward) {
    IntPtr cPtr_decoded = Marshal.AllocHGlobal(8);
    HandleRef swig_ref_cPtr_decoded = new HandleRef(cPtr_decoded, cPtr_decoded);
    Marshal.WriteIntPtr(cPtr_decoded, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CBase64Decoder_Decode__SWIG_4(CString.getCPtr(encoded), swig_ref_cPtr_decoded, forward), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr managed_decoded = Marshal.ReadIntPtr(cPtr_decoded);
      Marshal.FreeHGlobal(cPtr_decoded);
      if (managed_decoded != IntPtr.Zero) {
        decoded = new CByteArray(managed_decoded, true);
        CByteArray.AutoUpcast(ref decoded);
      } else {
        decoded = null;
      }
    }
    return ret;
  }

  /// <summary>
  /// CString counterpart of the two-argument string overload, with the same zeroed slot and
  /// finally-block wrapping.
  /// </summary>
  public static Result Decode(CString encoded, out CByteArray decoded) {
    IntPtr cPtr_decoded = Marshal.AllocHGlobal(8);
    HandleRef swig_ref_cPtr_decoded = new HandleRef(cPtr_decoded, cPtr_decoded);
    Marshal.WriteIntPtr(cPtr_decoded, IntPtr.Zero);
    Result ret;
    try {
      ret = new Result(ModulePINVOKE.CBase64Decoder_Decode__SWIG_5(CString.getCPtr(encoded), swig_ref_cPtr_decoded), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    } finally {
      IntPtr managed_decoded = Marshal.ReadIntPtr(cPtr_decoded);
      Marshal.FreeHGlobal(cPtr_decoded);
      if (managed_decoded != IntPtr.Zero) {
        decoded = new CByteArray(managed_decoded, true);
        CByteArray.AutoUpcast(ref decoded);
      } else {
        decoded = null;
      }
    }
    return ret;
  }

  /// <summary>
  /// Direct-return CString counterparts. A zero native pointer yields null.
  /// </summary>
  public static CByteArray Decode(CString encoded, string forward) {
    IntPtr cPtr = ModulePINVOKE.CBase64Decoder_Decode__SWIG_6(CString.getCPtr(encoded), forward);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CByteArray Decode(CString encoded) {
    IntPtr cPtr = ModulePINVOKE.CBase64Decoder_Decode__SWIG_7(CString.getCPtr(encoded));
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
