/*
 * Managed wrappers around native subtitle reader properties objects. Each instance keeps a handle
 * to its own native pointer, and its base class gets the upcast pointer, so both layers address
 * the same native object. Every call passes that handle to the native module. After each call the
 * wrapper checks for a pending native exception and throws it as a managed exception before
 * returning. Each property (time scale, duration, format, bit rate, language, region, sample rate)
 * has two forms of accessor: one that uses a default context, and one that takes a
 * CMediaReader.PropertyContext value, which is passed to native code as an int.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native subtitle reader properties object and adds context-specific accessors to the
/// inherited subtitle properties.
/// </summary>
public class CSubtitleReaderProperties : CSubtitleProperties {
  /// <summary>
  /// Pointer to this class's own native interface; it becomes a zero handle after Dispose, and
  /// getCPtr returns it to other wrappers.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the native upcast call, while this class
  /// keeps the unconverted pointer; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CSubtitleReaderProperties(System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSubtitleReaderProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper be passed to native calls as a zero handle instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(CSubtitleReaderProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance so that two concurrent Dispose calls cannot both delete the
  /// native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a second Dispose call sees false
          // and skips the delete.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSubtitleReaderProperties(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the memory, so later calls through
        // this wrapper pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs on every call, including repeated ones, so the base class releases its
      // own upcast handle as well.
      base.Dispose(disposing);
    }
  }

    public static void AutoUpcast(ref CSubtitleReaderProperties dibObject)
    {
    }

    /// <summary>
    /// Wraps another CObject's native interface as this type. A null input gives null. Otherwise
    /// Acquire is called on the source before the new wrapper is made owner of the same interface
    /// pointer.
    /// </summary>
    public static CSubtitleReaderProperties Upcast(CObject dibObject)
    {
      if (dibObject == null)
      {
        return null;
      }
      else
      {
        dibObject.Acquire();
        CSubtitleReaderProperties ret = new CSubtitleReaderProperties(dibObject.GetInterfaceCPtr().Handle, true);
        AutoUpcast(ref ret);
        return ret;
      }
    }

  /// <summary>
  /// Read once from native code when the class is initialised; it is the identifier that IsType
  /// compares against.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CSubtitleReaderProperties_Type_get();
  /// <summary>
  /// Each read creates a new debug view of this instance; no view is cached.
  /// </summary>
  public object DebugProperties { get {
      return Module.DebugProperties.Create(this);
    } }

  /// <summary>
  /// Builds a new owned native object from an existing one. A null argument is passed to native
  /// code as a zero handle through getCPtr.
  /// </summary>
  public CSubtitleReaderProperties(CSubtitleReaderProperties properties) : this(ModulePINVOKE.new_CSubtitleReaderProperties__SWIG_0(CSubtitleReaderProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSubtitleReaderProperties() : this(ModulePINVOKE.new_CSubtitleReaderProperties__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the reader properties from plain subtitle properties. A null argument reaches native
  /// code as a zero handle.
  /// </summary>
  public CSubtitleReaderProperties(CSubtitleProperties properties) : this(ModulePINVOKE.new_CSubtitleReaderProperties__SWIG_2(CSubtitleProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Type checking is done in native code, so the answer covers the native class hierarchy and not
  /// only the managed one.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSubtitleReaderProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setters that override the base class return a Result that owns its native result object,
  /// while the context-taking setters below return nothing.
  /// </summary>
  public override Result SetTimeScale(long value) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetTimeScale__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetDuration__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint value) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetFormat__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetBitRate(long value) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetBitRate__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Language is given as one packed ushort here; the overload below takes three characters
  /// instead.
  /// </summary>
  public override Result SetLanguage(ushort value) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetLanguage__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetLanguage(char ch0, char ch1, char ch2) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetLanguage__SWIG_1(swigCPtr, ch0, ch1, ch2), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Region is given as one packed ushort here; the overload below takes two characters instead.
  /// </summary>
  public override Result SetRegion(ushort arg0) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetRegion__SWIG_0(swigCPtr, arg0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetRegion(char ch0, char ch1) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetRegion__SWIG_1(swigCPtr, ch0, ch1), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so the native side must accept every
  /// PropertyContext value.
  /// </summary>
  public long GetDuration(CMediaReader.PropertyContext context) {
    long ret = ModulePINVOKE.CSubtitleReaderProperties_GetDuration__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the value from the default context, with no PropertyContext argument.
  /// </summary>
  public override long GetDuration() {
    long ret = ModulePINVOKE.CSubtitleReaderProperties_GetDuration__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the context-free SetDuration, this form returns no Result; native failures are seen
  /// only through the pending-exception check.
  /// </summary>
  public void SetDuration(CMediaReader.PropertyContext context, long value) {
    ModulePINVOKE.CSubtitleReaderProperties_SetDuration__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetBitRate(CMediaReader.PropertyContext context) {
    long ret = ModulePINVOKE.CSubtitleReaderProperties_GetBitRate__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetBitRate() {
    long ret = ModulePINVOKE.CSubtitleReaderProperties_GetBitRate__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitRate(CMediaReader.PropertyContext context, long value) {
    ModulePINVOKE.CSubtitleReaderProperties_SetBitRate__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetLanguage(CMediaReader.PropertyContext context) {
    ushort ret = ModulePINVOKE.CSubtitleReaderProperties_GetLanguage__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLanguage() {
    ushort ret = ModulePINVOKE.CSubtitleReaderProperties_GetLanguage__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the language as three separate sbyte codes through out parameters, with a Result
  /// reporting the status.
  /// </summary>
  public override Result GetLanguage(out sbyte arg0, out sbyte arg1, out sbyte arg2) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_GetLanguage__SWIG_1_1(swigCPtr, out arg0, out arg1, out arg2), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLanguage(CMediaReader.PropertyContext context, ushort value) {
    ModulePINVOKE.CSubtitleReaderProperties_SetLanguage__SWIG_2(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Context form of the three-code language read; it gives no Result, so the out values are
  /// reliable only when no exception is thrown.
  /// </summary>
  public void GetLanguage(CMediaReader.PropertyContext context, out sbyte arg1, out sbyte arg2, out sbyte arg3) {
    ModulePINVOKE.CSubtitleReaderProperties_GetLanguage__SWIG_2(swigCPtr, (int)context, out arg1, out arg2, out arg3);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLanguage(CMediaReader.PropertyContext context, char ch0, char ch1, char ch2) {
    ModulePINVOKE.CSubtitleReaderProperties_SetLanguage__SWIG_3(swigCPtr, (int)context, ch0, ch1, ch2);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetRegion(CMediaReader.PropertyContext context) {
    ushort ret = ModulePINVOKE.CSubtitleReaderProperties_GetRegion__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetRegion() {
    ushort ret = ModulePINVOKE.CSubtitleReaderProperties_GetRegion__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the region as two sbyte codes, together with a Result.
  /// </summary>
  public override Result GetRegion(out sbyte arg0, out sbyte arg1) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_GetRegion__SWIG_1_1(swigCPtr, out arg0, out arg1), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRegion(CMediaReader.PropertyContext context, ushort region) {
    ModulePINVOKE.CSubtitleReaderProperties_SetRegion__SWIG_2(swigCPtr, (int)context, region);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Context form of the two-code region read; it returns no status.
  /// </summary>
  public void GetRegion(CMediaReader.PropertyContext context, out sbyte arg1, out sbyte arg2) {
    ModulePINVOKE.CSubtitleReaderProperties_GetRegion__SWIG_2(swigCPtr, (int)context, out arg1, out arg2);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRegion(CMediaReader.PropertyContext context, char ch0, char ch1) {
    ModulePINVOKE.CSubtitleReaderProperties_SetRegion__SWIG_3(swigCPtr, (int)context, ch0, ch1);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFormat(CMediaReader.PropertyContext context) {
    uint ret = ModulePINVOKE.CSubtitleReaderProperties_GetFormat__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetFormat() {
    uint ret = ModulePINVOKE.CSubtitleReaderProperties_GetFormat__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFormat(CMediaReader.PropertyContext context, uint value) {
    ModulePINVOKE.CSubtitleReaderProperties_SetFormat__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetTimeScale(CMediaReader.PropertyContext context) {
    long ret = ModulePINVOKE.CSubtitleReaderProperties_GetTimeScale__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CSubtitleReaderProperties_GetTimeScale__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeScale(CMediaReader.PropertyContext context, long value) {
    ModulePINVOKE.CSubtitleReaderProperties_SetTimeScale__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned Rational64 owns the native value copied out of the call.
  /// </summary>
  public Rational64 GetSampleRate(CMediaReader.PropertyContext context) {
    Rational64 ret = new Rational64(ModulePINVOKE.CSubtitleReaderProperties_GetSampleRate(swigCPtr, (int)context), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the sample rate of the media itself rather than of a given context.
  /// </summary>
  public Rational64 GetMediaSampleRate() {
    Rational64 ret = new Rational64(ModulePINVOKE.CSubtitleReaderProperties_GetMediaSampleRate(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the Rational64's native handle, so the value must not be disposed until this call
  /// returns.
  /// </summary>
  public void SetSampleRate(CMediaReader.PropertyContext context, Rational64 value) {
    ModulePINVOKE.CSubtitleReaderProperties_SetSampleRate(swigCPtr, (int)context, Rational64.getCPtr(value));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike SetSampleRate, this setter reports its outcome through a Result.
  /// </summary>
  public Result SetMediaSampleRate(Rational64 value) {
    Result ret = new Result(ModulePINVOKE.CSubtitleReaderProperties_SetMediaSampleRate(swigCPtr, Rational64.getCPtr(value)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
