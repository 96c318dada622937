/*
 * Wraps a native date-time object in a disposable managed class that holds a pointer to it and a
 * flag saying whether it must free it. Every member passes that pointer to a matching
 * ModulePINVOKE entry point. It then checks ModulePINVOKE.SWIGPendingException and rethrows any
 * error the native side recorded, so failures surface only after the native call has returned.
 * Factories, constructors, arithmetic and conversions hand back new owning wrappers that the
 * caller should Dispose. Dispose and the finalizer share one locked release path that deletes an
 * owned native object at most once through this wrapper.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class DateTime : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef so this wrapper stays reachable while a native call that
  /// receives it is running; reset to IntPtr.Zero once the wrapper is released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; a wrapper built with false only borrows
  /// the pointer and never deletes it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Values cross the native boundary as plain ints 0, 1 and 2; GetKind casts the returned int back
  /// without checking, so an int such as 5 would yield an unnamed Kind value rather than an error.
  /// </summary>
  public enum Kind {
    KindUnspecified = 0,
    KindUtc = 1,
    KindLocal = 2 
  }

  /// <summary>
  /// Adopts an existing pointer without calling native code; cMemoryOwn decides whether release
  /// will delete it, so only one wrapper should be given ownership of a given pointer.
  /// </summary>
  public DateTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass into native calls; a null wrapper becomes a zero handle, which is how
  /// the comparison methods forward a null argument.
  /// </summary>
  public static HandleRef getCPtr(DateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the shared release logic for wrappers that were never disposed explicitly.
  /// </summary>
  ~DateTime() {
    Dispose(false);
  }

  /// <summary>
  /// Releases now and suppresses finalization, since nothing is left for the finalizer to free.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the instance so two concurrent Dispose calls cannot both delete the pointer. Ownership
  /// is cleared before the delete and the handle zeroed after, so a second call finds a zero handle
  /// and does nothing, and a borrowed pointer is only forgotten.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_DateTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static call with no instance handle; the pending-exception check is the only work done after
  /// the native result arrives.
  /// </summary>
  public static int GetTimeZoneOffset() {
    int ret = ModulePINVOKE.DateTime_GetTimeZoneOffset();
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the new native object with ownership before checking for a native error; if the check
  /// throws, the unreferenced wrapper is left for its finalizer to release. UtcNow and FromFileTime
  /// follow the same order.
  /// </summary>
  public static DateTime Now() {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_Now(), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static DateTime UtcNow() {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_UtcNow(), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check is made on this side; an error the native side records surfaces through the
  /// pending-exception check.
  /// </summary>
  public static DateTime FromFileTime(long time) {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_FromFileTime(time), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chains to the adopting constructor, so the native object is created and owned before the error
  /// check; if that check throws, construction fails but the finalizer can still release the
  /// pointer.
  /// </summary>
  public DateTime() : this(ModulePINVOKE.new_DateTime__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// kind is sent as its int value, so KindUtc goes over as 1.
  /// </summary>
  public DateTime(long ticks, Kind kind) : this(ModulePINVOKE.new_DateTime__SWIG_1(ticks, (int)kind), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No field is validated here; a month of 13 reaches the native call unchanged.
  /// </summary>
  public DateTime(int year, int month, int day, int hour, int minute, int second, Kind kind) : this(ModulePINVOKE.new_DateTime__SWIG_2(year, month, day, hour, minute, second, (int)kind), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each comparison sends both handles to native code and returns the bool it produces; a null
  /// argument is sent as a zero handle rather than rejected here.
  /// </summary>
  public bool __Equals__(DateTime value) {
    bool ret = ModulePINVOKE.DateTime___Equals__(swigCPtr, DateTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __NEquals__(DateTime value) {
    bool ret = ModulePINVOKE.DateTime___NEquals__(swigCPtr, DateTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GEquals__(DateTime value) {
    bool ret = ModulePINVOKE.DateTime___GEquals__(swigCPtr, DateTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GreaterThan__(DateTime value) {
    bool ret = ModulePINVOKE.DateTime___GreaterThan__(swigCPtr, DateTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __LEquals__(DateTime value) {
    bool ret = ModulePINVOKE.DateTime___LEquals__(swigCPtr, DateTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __LessThan__(DateTime value) {
    bool ret = ModulePINVOKE.DateTime___LessThan__(swigCPtr, DateTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Kind GetKind() {
    Kind ret = (Kind)ModulePINVOKE.DateTime_GetKind(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTicks() {
    long ret = ModulePINVOKE.DateTime_GetTicks(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four epoch getters differ only in the native entry they call; each returns the native long
  /// unchanged.
  /// </summary>
  public long GetSecondsSince1601() {
    long ret = ModulePINVOKE.DateTime_GetSecondsSince1601(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSecondsSince1904() {
    long ret = ModulePINVOKE.DateTime_GetSecondsSince1904(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSecondsSince1970() {
    long ret = ModulePINVOKE.DateTime_GetSecondsSince1970(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetSecondsSince1980() {
    long ret = ModulePINVOKE.DateTime_GetSecondsSince1980(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each field getter is one native call, so reading year through millisecond costs seven
  /// crossings.
  /// </summary>
  public int GetYear() {
    int ret = ModulePINVOKE.DateTime_GetYear(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMonth() {
    int ret = ModulePINVOKE.DateTime_GetMonth(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDay() {
    int ret = ModulePINVOKE.DateTime_GetDay(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHour() {
    int ret = ModulePINVOKE.DateTime_GetHour(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMinute() {
    int ret = ModulePINVOKE.DateTime_GetMinute(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSecond() {
    int ret = ModulePINVOKE.DateTime_GetSecond(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetMillisecond() {
    int ret = ModulePINVOKE.DateTime_GetMillisecond(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owning wrapper around the native result instead of changing this wrapper's
  /// handle, so AddHours(1).AddMinutes(5) leaves an intermediate object that needs its own Dispose.
  /// </summary>
  public DateTime AddHours(int hours) {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_AddHours(swigCPtr, hours), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime AddMinutes(int minutes) {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_AddMinutes(swigCPtr, minutes), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime AddSeconds(int seconds) {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_AddSeconds(swigCPtr, seconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime AddMilliseconds(int milliseconds) {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_AddMilliseconds(swigCPtr, milliseconds), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long ToFileTime() {
    long ret = ModulePINVOKE.DateTime_ToFileTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Conversion yields a separate owning wrapper; this instance keeps its own handle.
  /// </summary>
  public DateTime ToLocalTime() {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_ToLocalTime(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DateTime ToUniversalTime() {
    DateTime ret = new DateTime(ModulePINVOKE.DateTime_ToUniversalTime(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parse results come back as an owning Result wrapper. This overload lets the interop layer
  /// marshal the managed string; the next one passes the pointer held by a CString wrapper instead.
  /// </summary>
  public Result Parse(char format, string string_) {
    Result ret = new Result(ModulePINVOKE.DateTime_Parse__SWIG_0(swigCPtr, format, string_), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Parse(char format, CString string_) {
    Result ret = new Result(ModulePINVOKE.DateTime_Parse__SWIG_1(swigCPtr, format, CString.getCPtr(string_)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the format character and string to native code and returns nothing; only a recorded
  /// native error is reported, by throwing.
  /// </summary>
  public void ToString(char format, string string_) {
    ModulePINVOKE.DateTime_ToString(swigCPtr, format, string_);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
