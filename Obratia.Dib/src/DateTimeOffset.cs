/*
 * Wraps a native date-time-with-offset object in a disposable managed class that keeps the native
 * pointer and a flag saying whether it must free it. Every member forwards that pointer and its
 * arguments to a ModulePINVOKE entry point. It then checks ModulePINVOKE.SWIGPendingException and
 * throws whatever error the native side recorded, so failures appear only after the native call
 * has returned. Constructors, static factories, arithmetic and time-zone conversions return new
 * owning wrappers the caller should Dispose. Getters, comparisons, adjustments and formatting
 * leave this wrapper's pointer as it was.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class DateTimeOffset : IDisposable {
  /// <summary>
  /// Pointer to the native object, held in a HandleRef so this wrapper is not collected while a
  /// native call that receives it runs; zero after release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether release must delete the native object; false means the pointer is borrowed and is only
  /// forgotten.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes over an existing pointer with no native call. Two wrappers created with true for the
  /// same pointer would each delete it, so ownership should be given to one only.
  /// </summary>
  public DateTimeOffset(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, letting callers such as the comparison methods pass null
  /// through to native code.
  /// </summary>
  public static HandleRef getCPtr(DateTimeOffset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the release path for wrappers never disposed, including one whose constructor threw after
  /// it had adopted a pointer.
  /// </summary>
  ~DateTimeOffset() {
    Dispose(false);
  }

  /// <summary>
  /// After an explicit release the finalizer has nothing to do, so it is suppressed.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the instance lock, ownership is dropped before deleting and the handle is zeroed
  /// afterwards. Repeated calls therefore find a zero handle and skip the delete, and a borrowed
  /// pointer is never deleted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_DateTimeOffset(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native object is created and adopted with ownership before the error check runs, so a
  /// throw from the check still leaves the pointer with a wrapper that can free it.
  /// </summary>
  public DateTimeOffset() : this(ModulePINVOKE.new_DateTimeOffset__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calendar fields and the int offset go to native code as given; nothing is range-checked here,
  /// so an hour of 25 reaches the native call and any rejection comes back through the
  /// pending-exception check.
  /// </summary>
  public DateTimeOffset(int year, int month, int day, int hour, int minute, int second, int offset) : this(ModulePINVOKE.new_DateTimeOffset__SWIG_1(year, month, day, hour, minute, second, offset), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both longs are passed unchanged; unlike the field constructor, this one takes the offset as a
  /// long.
  /// </summary>
  public DateTimeOffset(long datetime, long offset) : this(ModulePINVOKE.new_DateTimeOffset__SWIG_2(datetime, offset), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each comparison sends this handle and the argument's handle to native code and returns the
  /// bool produced there. A null argument is sent as a zero handle rather than rejected on this
  /// side.
  /// </summary>
  public bool __Equals__(DateTimeOffset value) {
    bool ret = ModulePINVOKE.DateTimeOffset___Equals__(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __NEquals__(DateTimeOffset value) {
    bool ret = ModulePINVOKE.DateTimeOffset___NEquals__(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GEquals__(DateTimeOffset value) {
    bool ret = ModulePINVOKE.DateTimeOffset___GEquals__(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GreaterThan__(DateTimeOffset value) {
    bool ret = ModulePINVOKE.DateTimeOffset___GreaterThan__(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __LEquals__(DateTimeOffset value) {
    bool ret = ModulePINVOKE.DateTimeOffset___LEquals__(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __LessThan__(DateTimeOffset value) {
    bool ret = ModulePINVOKE.DateTimeOffset___LessThan__(swigCPtr, DateTimeOffset.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Factories build the wrapper with ownership before checking for a native error, so if the check
  /// throws, the unreachable wrapper is freed later by its finalizer.
  /// </summary>
  public static DateTimeOffset Now() {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_Now(), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DateTimeOffset UtcNow() {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_UtcNow(), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DateTimeOffset FromFileTime(long time) {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_FromFileTime(time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double is passed as is, so fractional seconds such as 1.5 reach native code instead of
  /// being truncated on this side.
  /// </summary>
  public static DateTimeOffset FromSecondsSince1970(double time) {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_FromSecondsSince1970(time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Field getters cost one native call each; reading all seven fields from year to millisecond
  /// makes seven crossings.
  /// </summary>
  public int GetYear() {
    int ret = ModulePINVOKE.DateTimeOffset_GetYear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMonth() {
    int ret = ModulePINVOKE.DateTimeOffset_GetMonth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDay() {
    int ret = ModulePINVOKE.DateTimeOffset_GetDay(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHour() {
    int ret = ModulePINVOKE.DateTimeOffset_GetHour(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMinute() {
    int ret = ModulePINVOKE.DateTimeOffset_GetMinute(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSecond() {
    int ret = ModulePINVOKE.DateTimeOffset_GetSecond(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMillisecond() {
    int ret = ModulePINVOKE.DateTimeOffset_GetMillisecond(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTicks() {
    long ret = ModulePINVOKE.DateTimeOffset_GetTicks(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetOffset returns an int and GetOffsetTicks a long, each from its own native entry; neither is
  /// derived from the other on this side.
  /// </summary>
  public int GetOffset() {
    int ret = ModulePINVOKE.DateTimeOffset_GetOffset(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetOffsetTicks() {
    long ret = ModulePINVOKE.DateTimeOffset_GetOffsetTicks(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Epoch getters differ only in the native entry point they call; each returns the native long
  /// unchanged.
  /// </summary>
  public long GetSecondsSince1601() {
    long ret = ModulePINVOKE.DateTimeOffset_GetSecondsSince1601(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSecondsSince1904() {
    long ret = ModulePINVOKE.DateTimeOffset_GetSecondsSince1904(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSecondsSince1970() {
    long ret = ModulePINVOKE.DateTimeOffset_GetSecondsSince1970(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetMillisecondsSince1970() {
    long ret = ModulePINVOKE.DateTimeOffset_GetMillisecondsSince1970(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Arithmetic never replaces this wrapper's handle. The result is a separate owning wrapper, so
  /// chained calls such as AddHours(1).AddMinutes(5) leave an intermediate object that needs its
  /// own Dispose.
  /// </summary>
  public DateTimeOffset AddHours(int hours) {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_AddHours(swigCPtr, hours), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTimeOffset AddMinutes(int minutes) {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_AddMinutes(swigCPtr, minutes), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTimeOffset AddSeconds(int seconds) {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_AddSeconds(swigCPtr, seconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both longs go to native code unchanged; how timebase relates to ticks is decided there, not in
  /// this wrapper.
  /// </summary>
  public DateTimeOffset AddTicks(long ticks, long timebase) {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_AddTicks(swigCPtr, ticks, timebase), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning Result wrapper rather than a new date. This object's handle is the one
  /// passed to native code, so both AdjustToTime overloads act through this wrapper's pointer.
  /// </summary>
  public Result AdjustToTime(int hours, int minutes, int seconds, int milliSeconds) {
    Result ret = new Result(ModulePINVOKE.DateTimeOffset_AdjustToTime__SWIG_0(swigCPtr, hours, minutes, seconds, milliSeconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The frame rate travels as the handle taken from the Rational64 wrapper.
  /// </summary>
  public Result AdjustToTime(int frames, Rational64 frameRate) {
    Result ret = new Result(ModulePINVOKE.DateTimeOffset_AdjustToTime__SWIG_1(swigCPtr, frames, Rational64.getCPtr(frameRate)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long ToFileTime() {
    long ret = ModulePINVOKE.DateTimeOffset_ToFileTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Conversions produce a separate owning wrapper and leave this instance's handle as it was.
  /// </summary>
  public DateTimeOffset ToLocalTime() {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_ToLocalTime(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTimeOffset ToUniversalTime() {
    DateTimeOffset ret = new DateTimeOffset(ModulePINVOKE.DateTimeOffset_ToUniversalTime(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parse goes through this object's handle and returns an owning Result. This overload lets the
  /// interop layer marshal the managed string, while the CString overload passes that wrapper's
  /// native pointer.
  /// </summary>
  public Result Parse(char format, string string_) {
    Result ret = new Result(ModulePINVOKE.DateTimeOffset_Parse__SWIG_0(swigCPtr, format, string_), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Parse(char format, CString string_) {
    Result ret = new Result(ModulePINVOKE.DateTimeOffset_Parse__SWIG_1(swigCPtr, format, CString.getCPtr(string_)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the ISO 8601 and RFC 1123 methods below, this one returns the string produced by the
  /// native call.
  /// </summary>
  public string ToString(char format, string string_) {
    string ret = ModulePINVOKE.DateTimeOffset_ToString(swigCPtr, format, string_);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The precision argument selects this native entry; the one-argument form calls a separate
  /// native entry rather than supplying a default precision from here.
  /// </summary>
  public void ToISO8601String(string string_, int precision) {
    ModulePINVOKE.DateTimeOffset_ToISO8601String__SWIG_0(swigCPtr, string_, precision);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ToISO8601String(string string_) {
    ModulePINVOKE.DateTimeOffset_ToISO8601String__SWIG_1(swigCPtr, string_);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ToISO8601ShortString(string string_) {
    ModulePINVOKE.DateTimeOffset_ToISO8601ShortString(swigCPtr, string_);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing to the caller; only a native error recorded during the call is reported, as an
  /// exception.
  /// </summary>
  public void ToRFC1123String(string string_) {
    ModulePINVOKE.DateTimeOffset_ToRFC1123String(swigCPtr, string_);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
