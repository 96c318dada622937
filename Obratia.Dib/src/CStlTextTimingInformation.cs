/*
 * Wraps a native subtitle text-and-timing record in a .NET object that holds a handle to it and
 * forwards every getter, setter, Read and Write call to native code through ModulePINVOKE. After
 * almost every forwarded call, an exception that the native side left pending is rethrown in
 * managed code, so errors arrive as exceptions while status values arrive as Result objects. The
 * handle and an ownership flag together decide whether Dispose or the finalizer deletes the native
 * object, and after disposal the handle is zero. Upcast converts any CObject into this wrapper by
 * acquiring it and wrapping its interface pointer as an owner.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CStlTextTimingInformation : CObject, IDisposable {
  /// <summary>
  /// Native pointer for this object. HandleRef keeps the wrapper reachable for the length of each
  /// native call, so the finalizer cannot delete the object while a call is running. It is reset to
  /// zero on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete so the
  /// delete can happen only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. With cMemoryOwn true this wrapper deletes the object on
  /// dispose; with false, the object's lifetime stays with whoever created it.
  /// </summary>
  public CStlTextTimingInformation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CStlTextTimingInformation obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
    // the call throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CStlTextTimingInformation() {
    // Finalizer path for wrappers that were never disposed explicitly. It runs the same release
    // logic with disposing set to false.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so a later finalizer run would only repeat a check
    // that does nothing.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops an explicit Dispose and the finalizer, or two concurrent Dispose calls, from
    // both deleting the native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CStlTextTimingInformation(swigCPtr);
        }
        // Zeroing the handle covers non-owning wrappers too. Later calls then pass a null pointer,
        // and repeated Dispose calls skip the whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member, hidden from editors. It returns the native pointer viewed as the
  /// CObject interface, which Upcast uses to rewrap an object as another wrapper type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CStlTextTimingInformation_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Hook that leaves the reference exactly as it was passed in.
  /// </summary>
  public static void AutoUpcast(ref CStlTextTimingInformation dibObject) {}

  public static CStlTextTimingInformation Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // Acquire runs first because the new wrapper is created as owner of the same native object
    // that dibObject still refers to.
    dibObject.Acquire();
    CStlTextTimingInformation temp = new CStlTextTimingInformation(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref temp);
    return temp;
  }

  public object DebugProperties {
    get {
      // Calls Module.DebugProperties.Create on every read; nothing is cached here.
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Creates a new native record and owns it. The exception check runs after the chained
  /// constructor has stored the pointer, so a throw here leaves an owning wrapper for the finalizer
  /// to release.
  /// </summary>
  public CStlTextTimingInformation() : this(ModulePINVOKE.new_CStlTextTimingInformation(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetBegin() {
    long ret = ModulePINVOKE.CStlTextTimingInformation_GetBegin(swigCPtr);
    // Same pattern throughout the class: call native code, rethrow any exception it recorded, then
    // return the value.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBegin(long value) {
    // The Result is wrapped as owner, so every setter call produces a fresh status object held on
    // the managed side.
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_SetBegin(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetEnd() {
    long ret = ModulePINVOKE.CStlTextTimingInformation_GetEnd(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetEnd(long value) {
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_SetEnd(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSubtitleGroupNumber() {
    byte ret = ModulePINVOKE.CStlTextTimingInformation_GetSubtitleGroupNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetSubtitleNumber() {
    ushort ret = ModulePINVOKE.CStlTextTimingInformation_GetSubtitleNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetTimecodeIn(out byte hours, out byte minutes, out byte seconds, out byte frames) {
    // The timecode comes back as four separate bytes through out parameters, which the native call
    // assigns before the exception check.
    ModulePINVOKE.CStlTextTimingInformation_GetTimecodeIn(swigCPtr, out hours, out minutes, out seconds, out frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetTimecodeOut(out byte hours, out byte minutes, out byte seconds, out byte frames) {
    ModulePINVOKE.CStlTextTimingInformation_GetTimecodeOut(swigCPtr, out hours, out minutes, out seconds, out frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetExtensionBlockNumber() {
    byte ret = ModulePINVOKE.CStlTextTimingInformation_GetExtensionBlockNumber(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetCumulativeStatus() {
    byte ret = ModulePINVOKE.CStlTextTimingInformation_GetCumulativeStatus(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetInTimeCode(Rational64 rate, bool drop, CTimeCode value) {
    // Writes into the CTimeCode supplied by the caller instead of returning a new one, and takes
    // the frame rate and the drop flag as inputs. A null rate or value is passed as a null
    // pointer.
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_GetInTimeCode(swigCPtr, Rational64.getCPtr(rate), drop, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetInTimeCode(CTimeCode value) {
    // Takes only a CTimeCode, with no rate or drop flag, unlike GetInTimeCode. A null value
    // reaches native code as a null pointer.
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_SetInTimeCode(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetOutTimeCode(Rational64 rate, bool drop, CTimeCode value) {
    // Same scheme as GetInTimeCode, applied to the out point.
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_GetOutTimeCode(swigCPtr, Rational64.getCPtr(rate), drop, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetOutTimeCode(CTimeCode value) {
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_SetOutTimeCode(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetVerticalPosition() {
    byte ret = ModulePINVOKE.CStlTextTimingInformation_GetVerticalPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetJustificationCode() {
    byte ret = ModulePINVOKE.CStlTextTimingInformation_GetJustificationCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsComment() {
    bool ret = ModulePINVOKE.CStlTextTimingInformation_IsComment(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IntPtr GetTextField() {
    // Returns the raw native pointer without wrapping it; nothing in this class frees it.
    IntPtr ret = ModulePINVOKE.CStlTextTimingInformation_GetTextField(swigCPtr);
    return ret;
  }

  public Result Read(CStream stream) {
    // Reads the record from the native stream behind CStream.getCPtr. The outcome comes back in
    // the Result, while native exceptions are rethrown.
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_Read(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    // Counterpart of Read that serialises the record to the stream.
    Result ret = new Result(ModulePINVOKE.CStlTextTimingInformation_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVerticalPosition(byte vp) {
    ModulePINVOKE.CStlTextTimingInformation_SetVerticalPosition(swigCPtr, vp);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetJustificationCode(byte jc) {
    ModulePINVOKE.CStlTextTimingInformation_SetJustificationCode(swigCPtr, jc);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTextField(IntPtr tf) {
    // Passes the raw pointer straight through with no wrapper around it.
    ModulePINVOKE.CStlTextTimingInformation_SetTextField(swigCPtr, tf);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetGroupNumber(byte sgn) {
    ModulePINVOKE.CStlTextTimingInformation_SetGroupNumber(swigCPtr, sgn);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubtitleNumber(ushort sn) {
    ModulePINVOKE.CStlTextTimingInformation_SetSubtitleNumber(swigCPtr, sn);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetExtensionBlockNumber(byte ebn) {
    ModulePINVOKE.CStlTextTimingInformation_SetExtensionBlockNumber(swigCPtr, ebn);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCumulativeStatus(byte cs) {
    ModulePINVOKE.CStlTextTimingInformation_SetCumulativeStatus(swigCPtr, cs);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetCObjectType() {
    // Native type identifier of the object. The static Type field holds the identifier for this
    // class.
    uint ret = ModulePINVOKE.CStlTextTimingInformation_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    // Type test answered by native code for an identifier such as a Type field.
    bool ret = ModulePINVOKE.CStlTextTimingInformation_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CStlTextTimingInformation_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CStlTextTimingInformation_ToString(swigCPtr);
    // A zero pointer yields null; otherwise the returned native string is wrapped as owner.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire, Release and GetReferences act on the native object directly. None of them changes
    // swigCMemOwn, so Dispose still deletes the object only when this wrapper owns it.
    ModulePINVOKE.CStlTextTimingInformation_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CStlTextTimingInformation_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CStlTextTimingInformation_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These static fields are read from native code once, during type initialization, so the first
  /// use of the class calls into the native library. A failure there surfaces as a
  /// TypeInitializationException.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CStlTextTimingInformation_Type_get();
  /// <summary>
  /// Byte constants fetched the same way. Their values are whatever the native side defines and are
  /// not fixed in this file.
  /// </summary>
  public static readonly byte CompleteSubtitle = ModulePINVOKE.CStlTextTimingInformation_CompleteSubtitle_get();
  public static readonly byte FirstSubtitle = ModulePINVOKE.CStlTextTimingInformation_FirstSubtitle_get();
  public static readonly byte IntermediateSubtitle = ModulePINVOKE.CStlTextTimingInformation_IntermediateSubtitle_get();
  public static readonly byte LastSubtitle = ModulePINVOKE.CStlTextTimingInformation_LastSubtitle_get();
  public static readonly byte NotJustified = ModulePINVOKE.CStlTextTimingInformation_NotJustified_get();
  public static readonly byte LeftJustified = ModulePINVOKE.CStlTextTimingInformation_LeftJustified_get();
  public static readonly byte CenterJustified = ModulePINVOKE.CStlTextTimingInformation_CenterJustified_get();
  public static readonly byte RightJustified = ModulePINVOKE.CStlTextTimingInformation_RightJustified_get();
}

}
