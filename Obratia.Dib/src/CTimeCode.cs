/*
 * Exposes a native timecode object to .NET through ModulePINVOKE calls, keeping the native pointer
 * in a HandleRef that each instance call passes back to native code. Every wrapper is built from a
 * raw pointer and an ownership flag: public constructors and most value-returning operations take
 * ownership, while the wrappers returned by __Increment__(), __Decrement__(), __PlusEquals__ and
 * __MinusEquals__ do not. After most native calls the wrapper checks
 * ModulePINVOKE.SWIGPendingException and rethrows whatever the native side recorded, so native
 * failures surface as .NET exceptions. The nested TimeCodeTime holds hours, minutes, seconds and
 * frames and carries values for FromTime, ToTime, FromDecimal and ToDecimal.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Timecode wrapper layered on CTimeScale; the base class keeps its own handle and the ownership
/// flag swigCMemOwn that Dispose here also reads and clears.
/// </summary>
public class CTimeCode : CTimeScale {
  /// <summary>
  /// Pointer to the native timecode object as this class sees it; it is set to a zero handle once
  /// disposed, and later calls then pass a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the pointer converted by CTimeCode_SWIGUpcast, so base-class calls address
  /// the CTimeScale part of the native object, while swigCPtr keeps the unconverted pointer;
  /// cMemoryOwn decides whether Dispose will delete the native object.
  /// </summary>
  public CTimeCode(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CTimeCode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Converts a wrapper to the handle that native calls expect; a null wrapper becomes a zero
  /// handle instead of throwing, so the comparison and arithmetic methods pass null straight to
  /// native code.
  /// </summary>
  public static HandleRef getCPtr(CTimeCode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing the same wrapper cannot both
  /// delete the native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; non-owning wrappers just drop their pointer and leave
        // the native object alive.
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so a repeated Dispose cannot free the same native
          // memory twice.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CTimeCode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed after this handle is cleared so that it can release its own reference
      // even when this level had nothing to delete.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Static conversion handled entirely by native code; no instance or handle is needed, and the
  /// byte argument and result are passed through unchanged.
  /// </summary>
  public static byte BinaryToDecimal(byte value) {
    byte ret = ModulePINVOKE.CTimeCode_BinaryToDecimal(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static byte DecimalToBinary(byte value) {
    byte ret = ModulePINVOKE.CTimeCode_DecimalToBinary(value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every public constructor delegates to the pointer constructor with ownership true, so the new
  /// native object is deleted when this wrapper is disposed; the pending-exception check runs only
  /// after the wrapper exists.
  /// </summary>
  public CTimeCode() : this(ModulePINVOKE.new_CTimeCode__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTimeCode(long scale, long duration, bool drop) : this(ModulePINVOKE.new_CTimeCode__SWIG_1(scale, duration, drop), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTimeCode(long scale, long duration) : this(ModulePINVOKE.new_CTimeCode__SWIG_2(scale, duration), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CTimeCode(long scale) : this(ModulePINVOKE.new_CTimeCode__SWIG_3(scale), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four-argument form sets scale, duration, modulus and drop-frame at once; the shorter
  /// overloads leave the missing values to native defaults.
  /// </summary>
  public CTimeCode(long scale, long duration, int modulus, bool drop) : this(ModulePINVOKE.new_CTimeCode__SWIG_4(scale, duration, modulus, drop), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the timecode from a frame rate instead of a scale and duration pair.
  /// </summary>
  public CTimeCode(double rate, bool drop) : this(ModulePINVOKE.new_CTimeCode__SWIG_5(rate, drop), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared with new, so it hides the base Initialize with this signature; a call through a
  /// CTimeScale reference reaches the base version instead.
  /// </summary>
  public new void Initialize(long scale, long duration, int modulus, bool drop) {
    ModulePINVOKE.CTimeCode_Initialize__SWIG_0(swigCPtr, scale, duration, modulus, drop);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reinitializes an existing native object from a frame rate without creating a new wrapper.
  /// </summary>
  public void Initialize(double rate, bool drop) {
    ModulePINVOKE.CTimeCode_Initialize__SWIG_1(swigCPtr, rate, drop);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Equality is decided by native code; passing null sends a zero handle rather than returning
  /// false here.
  /// </summary>
  public bool __Equals__(CTimeCode value) {
    bool ret = ModulePINVOKE.CTimeCode___Equals__(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __NEquals__(CTimeCode value) {
    bool ret = ModulePINVOKE.CTimeCode___NEquals__(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares against a plain frame count; the CTimeCode overload below compares two timecodes
  /// instead.
  /// </summary>
  public bool __LessThan__(int frames) {
    bool ret = ModulePINVOKE.CTimeCode___LessThan____SWIG_0(swigCPtr, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __LessThan__(CTimeCode value) {
    bool ret = ModulePINVOKE.CTimeCode___LessThan____SWIG_1(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __LEquals__(int frames) {
    bool ret = ModulePINVOKE.CTimeCode___LEquals____SWIG_0(swigCPtr, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __LEquals__(CTimeCode value) {
    bool ret = ModulePINVOKE.CTimeCode___LEquals____SWIG_1(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GreaterThan__(int frames) {
    bool ret = ModulePINVOKE.CTimeCode___GreaterThan____SWIG_0(swigCPtr, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GreaterThan__(CTimeCode value) {
    bool ret = ModulePINVOKE.CTimeCode___GreaterThan____SWIG_1(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GEquals__(int frames) {
    bool ret = ModulePINVOKE.CTimeCode___GEquals____SWIG_0(swigCPtr, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool __GEquals__(CTimeCode value) {
    bool ret = ModulePINVOKE.CTimeCode___GEquals____SWIG_1(swigCPtr, CTimeCode.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overwrites the current value with a frame count in place; no new object is created.
  /// </summary>
  public void __Set__(int frames) {
    ModulePINVOKE.CTimeCode___Set__(swigCPtr, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owned wrapper for the sum, leaving this instance unchanged on the .NET side; the
  /// caller is responsible for disposing it.
  /// </summary>
  public CTimeCode __Add__(int frames) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Add____SWIG_0(swigCPtr, frames), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the frame-count overload, but the operand is another timecode; a null argument is
  /// passed as a zero handle.
  /// </summary>
  public CTimeCode __Add__(CTimeCode value) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Add____SWIG_1(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned wrapper holding the difference; disposing it deletes only the result.
  /// </summary>
  public CTimeCode __Subtract__(int frames) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Subtract____SWIG_0(swigCPtr, frames), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CTimeCode __Subtract__(CTimeCode value) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Subtract____SWIG_1(swigCPtr, CTimeCode.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper does not own its pointer, so disposing it never frees native memory; it
  /// stays valid only while the native object that owns the pointer is alive.
  /// </summary>
  public CTimeCode __Increment__() {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Increment____SWIG_0(swigCPtr), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int argument only selects this native overload; unlike the parameterless form, the result
  /// is a separate owned object that the caller must dispose.
  /// </summary>
  public CTimeCode __Increment__(int arg0) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Increment____SWIG_1(swigCPtr, arg0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like __Increment__(), the result is a non-owning wrapper whose validity depends on the native
  /// owner of that pointer.
  /// </summary>
  public CTimeCode __Decrement__() {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Decrement____SWIG_0(swigCPtr), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int argument selects this overload; the returned wrapper owns its result and deletes it on
  /// Dispose.
  /// </summary>
  public CTimeCode __Decrement__(int arg0) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___Decrement____SWIG_1(swigCPtr, arg0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adjusts the timecode by a frame count and returns a non-owning wrapper, so the result must not
  /// outlive the native object it points to.
  /// </summary>
  public CTimeCode __PlusEquals__(int frames) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___PlusEquals__(swigCPtr, frames), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning result, like __PlusEquals__; disposing the returned wrapper leaves the native
  /// object alive.
  /// </summary>
  public CTimeCode __MinusEquals__(int frames) {
    CTimeCode ret = new CTimeCode(ModulePINVOKE.CTimeCode___MinusEquals__(swigCPtr, frames), false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetDuration() {
    long ret = ModulePINVOKE.CTimeCode_GetDuration(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetFrameRate() {
    double ret = ModulePINVOKE.CTimeCode_GetFrameRate(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetModulus() {
    int ret = ModulePINVOKE.CTimeCode_GetModulus(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDropFrame() {
    bool ret = ModulePINVOKE.CTimeCode_IsDropFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetHours() {
    byte ret = ModulePINVOKE.CTimeCode_GetHours(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetMinutes() {
    byte ret = ModulePINVOKE.CTimeCode_GetMinutes(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetSeconds() {
    byte ret = ModulePINVOKE.CTimeCode_GetSeconds(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetFrames() {
    byte ret = ModulePINVOKE.CTimeCode_GetFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTotalFrames() {
    int ret = ModulePINVOKE.CTimeCode_GetTotalFrames(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless form uses the object's own scale; GetTime(long) converts the result to the
  /// given scale in native code.
  /// </summary>
  public long GetTime() {
    long ret = ModulePINVOKE.CTimeCode_GetTime__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetTime(long scale) {
    long ret = ModulePINVOKE.CTimeCode_GetTime__SWIG_1(swigCPtr, scale);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetMidnightValue() {
    long ret = ModulePINVOKE.CTimeCode_GetMidnightValue(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AddTime, AddFrames and AddSeconds all change this instance in place and return nothing, unlike
  /// __Add__, which returns a new object.
  /// </summary>
  public void AddTime(long time) {
    ModulePINVOKE.CTimeCode_AddTime(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddFrames(int frames) {
    ModulePINVOKE.CTimeCode_AddFrames(swigCPtr, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddSeconds(int seconds) {
    ModulePINVOKE.CTimeCode_AddSeconds(swigCPtr, seconds);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Replaces the current value from a time in the object's units; the TimeCodeTime overload below
  /// returns a Result instead of nothing.
  /// </summary>
  public void FromTime(long time) {
    ModulePINVOKE.CTimeCode_FromTime__SWIG_0(swigCPtr, time);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void FromFrames(int frames) {
    ModulePINVOKE.CTimeCode_FromFrames(swigCPtr, frames);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Parsing reports its outcome through an owned Result instead of a bool; check the Result, since
  /// the overloads declare no parse exception of their own.
  /// </summary>
  public Result FromString(string string_) {
    Result ret = new Result(ModulePINVOKE.CTimeCode_FromString__SWIG_0(swigCPtr, string_), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result FromString(CString string_) {
    Result ret = new Result(ModulePINVOKE.CTimeCode_FromString__SWIG_1(swigCPtr, CString.getCPtr(string_)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extra flag is passed to native parsing to control whether separators in the input are
  /// ignored.
  /// </summary>
  public Result FromString(string string_, bool ignore_separators) {
    Result ret = new Result(ModulePINVOKE.CTimeCode_FromString__SWIG_2(swigCPtr, string_, ignore_separators), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the .NET string and separator to native code and returns a new .NET string; this
  /// instance is not changed.
  /// </summary>
  public string ToString(string string_, char separator) {
    string ret = ModulePINVOKE.CTimeCode_ToString__SWIG_0(swigCPtr, string_, separator);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string ToString(string string_) {
    string ret = ModulePINVOKE.CTimeCode_ToString__SWIG_1(swigCPtr, string_);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer yields null; otherwise the CString is owned, and AutoUpcast may swap it
  /// for a wrapper of a more specific type before the pending-exception check runs.
  /// </summary>
  public CString ToString(char separator) {
    IntPtr cPtr = ModulePINVOKE.CTimeCode_ToString__SWIG_2(swigCPtr, separator);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method neither overrides Object.ToString nor returns string, so a call through an
  /// object-typed reference or string interpolation reaches Object.ToString instead of this.
  /// </summary>
  public CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CTimeCode_ToString__SWIG_3(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets this timecode from separate hours, minutes, seconds and frames; a null value is passed as
  /// a zero handle.
  /// </summary>
  public Result FromTime(CTimeCode.TimeCodeTime value) {
    Result ret = new Result(ModulePINVOKE.CTimeCode_FromTime__SWIG_1(swigCPtr, CTimeCode.TimeCodeTime.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the fields of the caller's TimeCodeTime in place; the caller keeps ownership of that
  /// object.
  /// </summary>
  public void ToTime(CTimeCode.TimeCodeTime value) {
    ModulePINVOKE.CTimeCode_ToTime__SWIG_0(swigCPtr, CTimeCode.TimeCodeTime.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates a new owned TimeCodeTime, which the caller should dispose to free its native memory.
  /// </summary>
  public CTimeCode.TimeCodeTime ToTime() {
    CTimeCode.TimeCodeTime ret = new CTimeCode.TimeCodeTime(ModulePINVOKE.CTimeCode_ToTime__SWIG_1(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a TimeCodeTime whose fields are interpreted by the native decimal conversion; the
  /// outcome is reported through Result.
  /// </summary>
  public Result FromDecimal(CTimeCode.TimeCodeTime value) {
    Result ret = new Result(ModulePINVOKE.CTimeCode_FromDecimal__SWIG_0(swigCPtr, CTimeCode.TimeCodeTime.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw pointer is handed to native code as is, with no handle wrapping or checks here, so it
  /// must point to memory native code can read.
  /// </summary>
  public Result FromDecimal(IntPtr value) {
    Result ret = new Result(ModulePINVOKE.CTimeCode_FromDecimal__SWIG_1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's TimeCodeTime from this timecode and reports success or failure through
  /// Result.
  /// </summary>
  public Result ToDecimal(CTimeCode.TimeCodeTime value) {
    Result ret = new Result(ModulePINVOKE.CTimeCode_ToDecimal(swigCPtr, CTimeCode.TimeCodeTime.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four-field time value backed by native memory; unlike CTimeCode it owns its own flag and
  /// finalizer rather than inheriting them.
  /// </summary>
  public class TimeCodeTime : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Stores the pointer without copying; with cMemoryOwn false, Dispose and the finalizer leave
    /// the native struct alone.
    /// </summary>
    public TimeCodeTime(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(TimeCodeTime obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Covers wrappers the caller never disposed; it calls Dispose(false) so an owned native struct
    /// is still deleted.
    /// </summary>
    ~TimeCodeTime() {
      Dispose(false);
    }

    /// <summary>
    /// After an explicit Dispose the finalizer is suppressed, since the native struct has already
    /// been released.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same pattern as CTimeCode.Dispose: a lock, ownership cleared before delete, then a zero
    /// handle so repeated calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ModulePINVOKE.delete_CTimeCode_TimeCodeTime(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each get and set goes straight to the native struct; nothing is cached, so values written by
    /// native code are visible on the next read.
    /// </summary>
    public byte hours {
      set {
        ModulePINVOKE.CTimeCode_TimeCodeTime_hours_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        byte ret = ModulePINVOKE.CTimeCode_TimeCodeTime_hours_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public byte minutes {
      set {
        ModulePINVOKE.CTimeCode_TimeCodeTime_minutes_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        byte ret = ModulePINVOKE.CTimeCode_TimeCodeTime_minutes_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public byte seconds {
      set {
        ModulePINVOKE.CTimeCode_TimeCodeTime_seconds_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        byte ret = ModulePINVOKE.CTimeCode_TimeCodeTime_seconds_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public byte frames {
      set {
        ModulePINVOKE.CTimeCode_TimeCodeTime_frames_set(swigCPtr, value);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        byte ret = ModulePINVOKE.CTimeCode_TimeCodeTime_frames_get(swigCPtr);
        if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates an owned native struct whose initial field values are set by native code.
    /// </summary>
    public TimeCodeTime() : this(ModulePINVOKE.new_CTimeCode_TimeCodeTime__SWIG_0(), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates an owned native struct with all four fields supplied; the bytes are passed through
    /// without range checks here.
    /// </summary>
    public TimeCodeTime(byte hours, byte minutes, byte seconds, byte frames) : this(ModulePINVOKE.new_CTimeCode_TimeCodeTime__SWIG_1(hours, minutes, seconds, frames), true) {
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    }

  }

}

}
