/*
 * Holds a handle to a native object with text fields (description, originator, originator
 * reference, origination date and time, coding history), a 64-bit time reference, a version, a
 * byte-array field, five signed 16-bit level values and a size, and it can read or write itself
 * through binary reader and writer handles. Every accessor passes the stored handle to a matching
 * ModulePINVOKE entry point. Before returning, each accessor rethrows any exception the native
 * side left pending. Setters report through a Result, and getters return plain values or new
 * owning wrappers. The ownership flag decides whether Dispose or the finalizer deletes the native
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CWaveBroadcastExtension : IDisposable {
  /// <summary>
  /// Handle passed to every accessor. Dispose sets it to zero, after which accessors pass a zero
  /// handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is protected, so derived wrappers
  /// can read or change it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn false the object is only borrowed, and
  /// neither Dispose nor the finalizer deletes it.
  /// </summary>
  public CWaveBroadcastExtension(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CWaveBroadcastExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called, because Dispose suppresses finalization. It still
  /// deletes an owned native object.
  /// </summary>
  ~CWaveBroadcastExtension() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and Dispose, or two Dispose calls, from both reaching the delete.
  /// The disposing argument does not change the work, so either path frees an owned object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete means a second pass sees no ownership and skips
          // deleting.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CWaveBroadcastExtension(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls skip the whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void AutoUpcast (ref CWaveBroadcastExtension dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise Acquire is called on the source first, and the wrapper
  /// over its interface pointer is created as owner, so disposing the result calls
  /// delete_CWaveBroadcastExtension.
  /// </summary>
  public static CWaveBroadcastExtension Upcast(CObject dibObject) {
    if (null == dibObject) {
      return null;
    }
    dibObject.Acquire ();
    CWaveBroadcastExtension dibCastObject = new CWaveBroadcastExtension(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast (ref dibCastObject);
return dibCastObject;
  }
  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }


  /// <summary>
  /// Creates an owned native object with no arguments. A pending native exception is thrown from
  /// this body after the wrapper already holds the pointer, so the finalizer still sees any nonzero
  /// handle.
  /// </summary>
  public CWaveBroadcastExtension() : this(ModulePINVOKE.new_CWaveBroadcastExtension__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes a 64-bit position and a 32-bit size straight to the native constructor. Neither value
  /// is checked here before the call.
  /// </summary>
  public CWaveBroadcastExtension(long position, uint size) : this(ModulePINVOKE.new_CWaveBroadcastExtension__SWIG_1(position, size), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new CString created as owner, or null when the native side returns a zero
  /// pointer. The other text getters below follow the same pattern.
  /// </summary>
  public CString GetDescription() {
    IntPtr cPtr = ModulePINVOKE.CWaveBroadcastExtension_GetDescription(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each text field except coding history has this byte-array overload and a CString overload, and
  /// the two call separate native entry points. The outcome of either comes back in the Result.
  /// </summary>
  public Result SetDescription(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetDescription__SWIG_0(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetDescription(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetDescription__SWIG_1(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetOriginator() {
    IntPtr cPtr = ModulePINVOKE.CWaveBroadcastExtension_GetOriginator(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginator(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginator__SWIG_0(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginator(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginator__SWIG_1(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetOriginatorReference() {
    IntPtr cPtr = ModulePINVOKE.CWaveBroadcastExtension_GetOriginatorReference(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginatorReference(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginatorReference__SWIG_0(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginatorReference(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginatorReference__SWIG_1(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetOriginationDate() {
    IntPtr cPtr = ModulePINVOKE.CWaveBroadcastExtension_GetOriginationDate(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginationDate(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginationDate__SWIG_0(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginationDate(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginationDate__SWIG_1(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetOriginationTime() {
    IntPtr cPtr = ModulePINVOKE.CWaveBroadcastExtension_GetOriginationTime(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginationTime(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginationTime__SWIG_0(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOriginationTime(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetOriginationTime__SWIG_1(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned directly as an unsigned 64-bit value with no Result, so a failure can only show up as
  /// a pending exception.
  /// </summary>
  public ulong GetTimeReference() {
    ulong ret = ModulePINVOKE.CWaveBroadcastExtension_GetTimeReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The full 64-bit range is passed through unchanged, and any rejection is reported in the
  /// Result.
  /// </summary>
  public Result SetTimeReference(ulong value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetTimeReference(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Version is read and written as an unsigned 16-bit value.
  /// </summary>
  public ushort GetVersion() {
    ushort ret = ModulePINVOKE.CWaveBroadcastExtension_GetVersion(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetVersion(ushort version) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetVersion(swigCPtr, version), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the text fields, this field comes back as an owning CByteArray, or null for a zero
  /// pointer, and has only a byte-array setter.
  /// </summary>
  public CByteArray GetUmid() {
    IntPtr cPtr = ModulePINVOKE.CWaveBroadcastExtension_GetUmid(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetUmid(CByteArray value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetUmid(swigCPtr, CByteArray.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The five level getters return signed 16-bit integers exactly as the native side gives them,
  /// and no conversion happens here. Their setters pass values through the same way.
  /// </summary>
  public short GetLoudnessValue() {
    short ret = ModulePINVOKE.CWaveBroadcastExtension_GetLoudnessValue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLoudnessValue(short value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetLoudnessValue(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public short GetLoudnessRange() {
    short ret = ModulePINVOKE.CWaveBroadcastExtension_GetLoudnessRange(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLoudnessRange(short value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetLoudnessRange(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public short GetMaxTruePeakLevel() {
    short ret = ModulePINVOKE.CWaveBroadcastExtension_GetMaxTruePeakLevel(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMaxTruePeakLevel(short value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetMaxTruePeakLevel(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public short GetMaxMomentaryLoudness() {
    short ret = ModulePINVOKE.CWaveBroadcastExtension_GetMaxMomentaryLoudness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMaxMomentaryLoudness(short value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetMaxMomentaryLoudness(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public short GetMaxShortTermLoudness() {
    short ret = ModulePINVOKE.CWaveBroadcastExtension_GetMaxShortTermLoudness(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetMaxShortTermLoudness(short value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetMaxShortTermLoudness(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Coding history has only a CString setter, with no byte-array overload.
  /// </summary>
  public CString GetCodingHistory() {
    IntPtr cPtr = ModulePINVOKE.CWaveBroadcastExtension_GetCodingHistory(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast (ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCodingHistory(CString value) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_SetCodingHistory(swigCPtr, CString.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Size is read as an unsigned 32-bit value, and no setter for it is exposed here.
  /// </summary>
  public uint GetSize() {
    uint ret = ModulePINVOKE.CWaveBroadcastExtension_GetSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this object from the native reader. Success or failure comes back in the Result, and an
  /// exception is thrown only if the native side left one pending.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counterpart of Read that sends the fields through the native writer, with the outcome in the
  /// Result.
  /// </summary>
  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not an override, and it returns a Result, because this class implements IDisposable directly
  /// rather than deriving from CMediaPropertiesExtension as CVttProperties does.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CWaveBroadcastExtension_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code read once from the native side when the class is first initialized.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CWaveBroadcastExtension_Type_get();
}

}
