/*
 * Wraps a native encoder object behind the CStream interface, routing every member through
 * ModulePINVOKE. Each member checks ModulePINVOKE.SWIGPendingException afterwards, so native
 * errors are rethrown as .NET exceptions. The encoder can be used as a stream: it is built with a
 * length, a newline choice given as a bool or a string, and optionally forward. Data is written
 * into it, then Close and GetEncoded give the text. The static Encode overloads turn a raw buffer
 * or CByteArray into a CString in one call. Native pointers are kept in swigCPtr for this class,
 * with an upcast copy in the base.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CBase64Encoder : CStream {
  /// <summary>
  /// The base receives the pointer converted by CBase64Encoder_SWIGUpcast, while swigCPtr keeps the
  /// original for this class's calls. With cMemoryOwn true, Dispose deletes the native encoder.
  /// </summary>
  public CBase64Encoder(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CBase64Encoder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle rather than a managed exception.
  /// </summary>
  public static HandleRef getCPtr(CBase64Encoder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the lock, the ownership flag is cleared before the native delete and the handle is
  /// zeroed after it. A repeated Dispose therefore never deletes twice, yet still calls
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CBase64Encoder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
private HandleRef swigCPtr;

  /// <summary>
  /// Empty body, so the reference is left unchanged.
  /// </summary>
  public new static void AutoUpcast(ref CBase64Encoder dibObject) {
  }

  /// <summary>
  /// A null input gives null. Acquire is called on the source before the new wrapper takes
  /// ownership of the same interface pointer and will delete it when disposed.
  /// </summary>
  public new static CBase64Encoder Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CBase64Encoder rtnValue = new CBase64Encoder(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref rtnValue);
    return rtnValue;
  }


  /// <summary>
  /// Hides the base property and builds a new object on every read.
  /// </summary>
  public new object DebugProperties { get {
          return Module.DebugProperties.Create(this);
        } 
    }

  /// <summary>
  /// Standard and WMRM are fetched from native code on every get, with no managed caching.
  /// </summary>
  public static string Standard { get {
    string ret = ModulePINVOKE.CBase64Encoder_Standard_get();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } }

  public static string WMRM { get {
    string ret = ModulePINVOKE.CBase64Encoder_WMRM_get();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } }

  /// <summary>
  /// The four constructors differ in whether newline is a bool or a string and whether forward is
  /// supplied. Each wraps the new native pointer with ownership true, then checks for a pending
  /// exception.
  /// </summary>
  public CBase64Encoder(int length, bool newline, string forward) : this(ModulePINVOKE.new_CBase64Encoder__SWIG_0(length, newline, forward), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBase64Encoder(int length, bool newline) : this(ModulePINVOKE.new_CBase64Encoder__SWIG_1(length, newline), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBase64Encoder(int length, string newline, string forward) : this(ModulePINVOKE.new_CBase64Encoder__SWIG_2(length, newline, forward), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CBase64Encoder(int length, string newline) : this(ModulePINVOKE.new_CBase64Encoder__SWIG_3(length, newline), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// CanRead, CanSeek and CanWrite are answered by the native object on each call.
  /// </summary>
  public override bool CanRead() {
    bool ret = ModulePINVOKE.CBase64Encoder_CanRead(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanSeek() {
    bool ret = ModulePINVOKE.CBase64Encoder_CanSeek(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool CanWrite() {
    bool ret = ModulePINVOKE.CBase64Encoder_CanWrite(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetPosition() {
    long ret = ModulePINVOKE.CBase64Encoder_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call sets bytesRead. The Result is wrapped with ownership true.
  /// </summary>
  public override Result Read(IntPtr buffer, int length, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Read__SWIG_0(swigCPtr, buffer, length, out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(CByteArray buffer, out int bytesRead) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Read__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), out bytesRead), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int ReadByte() {
    int ret = ModulePINVOKE.CBase64Encoder_ReadByte(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The origin is passed as its integer value, so CStream.SeekOrigin values must line up with the
  /// native side.
  /// </summary>
  public override Result Seek(long offset, CStream.SeekOrigin origin, out long position) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Seek(swigCPtr, offset, (int)origin, out position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(IntPtr buffer, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Write__SWIG_0(swigCPtr, buffer, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload with a separate offset is not an override and is only visible through a
  /// CBase64Encoder reference.
  /// </summary>
  public Result Write(IntPtr buffer, int offset, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Write__SWIG_1(swigCPtr, buffer, offset, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Write__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer), out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result WriteByte(byte value, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_WriteByte__SWIG_0(swigCPtr, value, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides CStream.Close. No value is returned, so failures surface only through the
  /// pending-exception check.
  /// </summary>
  public override void Close() {
    ModulePINVOKE.CBase64Encoder_Close(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These Read and Write overloads omit the count and return only a Result.
  /// </summary>
  public Result Read(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Read__SWIG_2_0(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Read__SWIG_2_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(CByteArray buffer, int offset, int length, out int bytesWritten) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Write__SWIG_3_0(swigCPtr, CByteArray.getCPtr(buffer), offset, length, out bytesWritten), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Write__SWIG_3_1(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Write__SWIG_3_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer, int offset, int length) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_Write__SWIG_3_3(swigCPtr, CByteArray.getCPtr(buffer), offset, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without an out count is specific to this class. The one above overrides CStream.
  /// </summary>
  public Result WriteByte(byte value) {
    Result ret = new Result(ModulePINVOKE.CBase64Encoder_WriteByte__SWIG_1_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning CString, or null when the native side returns a zero pointer. AutoUpcast
  /// is applied in either case before the exception check.
  /// </summary>
  public CString GetEncoded() {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_GetEncoded(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Encode overload wraps the returned native string with ownership true before checking for
  /// a pending exception, so an already-returned string is owned even when the call throws.
  /// </summary>
  public static CString Encode(IntPtr buffer, int length, bool newline, string forward) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_0(buffer, length, newline, forward);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CString Encode(IntPtr buffer, int length, bool newline) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_1(buffer, length, newline);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The CByteArray input is passed by handle, and a null array becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public static CString Encode(CByteArray decoded, bool newline, string forward) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_2(CByteArray.getCPtr(decoded), newline, forward);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CString Encode(CByteArray decoded, bool newline) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_3(CByteArray.getCPtr(decoded), newline);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads take newline as a string instead of a bool and are otherwise the same as the
  /// bool forms.
  /// </summary>
  public static CString Encode(IntPtr buffer, int length, string newline, string forward) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_4(buffer, length, newline, forward);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CString Encode(IntPtr buffer, int length, string newline) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_5(buffer, length, newline);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String-newline counterparts for CByteArray input, with the same zero-pointer-to-null mapping.
  /// </summary>
  public static CString Encode(CByteArray decoded, string newline, string forward) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_6(CByteArray.getCPtr(decoded), newline, forward);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CString Encode(CByteArray decoded, string newline) {
    IntPtr cPtr = ModulePINVOKE.CBase64Encoder_Encode__SWIG_7(CByteArray.getCPtr(decoded), newline);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
