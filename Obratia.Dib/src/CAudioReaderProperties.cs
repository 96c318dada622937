/*
 * Wraps a native audio reader properties object and exposes its fields to C# through ModulePINVOKE
 * calls. Constructors get a native pointer, pass its upcast form to CAudioProperties and keep the
 * raw form in swigCPtr for this type's own calls. Every getter and setter sends that raw handle to
 * one native function, then rethrows any exception native code left pending. Most fields have a
 * plain form and a form taking a CMediaReader.PropertyContext, which is sent as an int. Dispose
 * frees the native object only if this wrapper owns it, and always calls the base Dispose
 * afterwards.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/** A wrapper for reader properties if the media object is audio. */
public class CAudioReaderProperties : CAudioProperties {
  /// <summary>
  /// Raw pointer passed to every native call in this class; the base keeps its own upcast pointer.
  /// After Dispose it holds a zero handle, and later calls send IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Adopts a native pointer that already exists. CAudioReaderProperties_SWIGUpcast converts it for
  /// the base, and swigCPtr stores cPtr as given. cMemoryOwn controls whether Dispose deletes the
  /// native object. Through the HandleRef, the wrapper is kept reachable for the length of each
  /// native call.
  /// </summary>
  public CAudioReaderProperties(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioReaderProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Supplies the handle for native calls. A null wrapper gives a zero handle rather than an
  /// exception, which lets the copy constructor pass null straight to native code.
  /// </summary>
  public static HandleRef getCPtr(CAudioReaderProperties obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Everything below is done under a lock on this wrapper, so simultaneous Dispose calls cannot
  /// both delete the native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The base-held ownership flag is turned off before deleting. By the time base.Dispose
          // runs, this type has already released the object.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioReaderProperties(swigCPtr);
        }
        // Zeroed in both the owned and the unowned case. A second Dispose skips this block, and an
        // unowned wrapper just forgets its pointer.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // Reached on every call, even when the handle was already zero, and while the lock is still
      // held.
      base.Dispose(disposing);
    }
  }

/**
 * Attempts to find most-derived typed for polymorphic object.
 * Attempts autoconversion on first attempt, and persists in given dibObject.
 * @param dibObject Object to attempt autoconversion on. Autoconverted object will be set on as return, and will
 * replace the original object passed in to the function.
 */
  public static void AutoUpcast(ref CAudioReaderProperties dibObject) {
  }
/**
 * Upcast to specified derived type without runtime checks.
 * This may throw invalid cast exceptions or undefined behavior if runtime types do not match. Performing upcast
 * allows use of derived type functions without having to check via IsType().
 */
  public static CAudioReaderProperties Upcast(CObject dibObject) {
    // Null in gives null out, with no native call.
    if (dibObject == null) return null;
    // The source is acquired before the new wrapper is created with ownership set to true. The new
    // wrapper's Dispose then calls delete_CAudioReaderProperties on that interface pointer.
    dibObject.Acquire();
    // The source's interface pointer is taken as it stands. Both wrappers share one native object,
    // so changes made through one are visible through the other.
    var toReturn = new CAudioReaderProperties(dibObject.GetInterfaceCPtr().Handle, true);
    // The new wrapper is passed by ref, and the method returns whatever reference AutoUpcast
    // leaves in that variable.
    AutoUpcast(ref toReturn);
    return toReturn;
  }

/** A wrapper for accessing typed properties of reader media. */
  public global::System.Object DebugProperties { get {return global::Obratia.Dib.Module.DebugProperties.Create(this);} }
  /// <summary>
  /// Type identifier fetched from native code once, at class initialisation. It is the value IsType
  /// can be checked against for this class.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAudioReaderProperties_Type_get();

  /// <summary>
  /// Copies another reader properties object into a new native object that this wrapper owns.
  /// getCPtr turns a null argument into a zero pointer. A native failure throws only after the
  /// chained constructor has stored the new pointer.
  /// </summary>
  public CAudioReaderProperties(CAudioReaderProperties properties) : this(ModulePINVOKE.new_CAudioReaderProperties__SWIG_0(CAudioReaderProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Makes a new native object, with this wrapper as owner, and then checks for a pending native
  /// exception.
  /// </summary>
  public CAudioReaderProperties() : this(ModulePINVOKE.new_CAudioReaderProperties__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates reader properties from a CAudioProperties, using that class's getCPtr. A null argument
  /// turns into a zero pointer here as well.
  /// </summary>
  public CAudioReaderProperties(CAudioProperties properties) : this(ModulePINVOKE.new_CAudioReaderProperties__SWIG_2(CAudioProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type check runs in native code on the raw pointer. The pending-exception test after it,
  /// repeated after every native call here, turns native errors into thrown exceptions instead of a
  /// false result.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioReaderProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Result-returning setters wrap the native status in a Result that owns it. A value the native
  /// side rejects is reported there, while a pending native exception still throws.
  /// </summary>
  public override Result SetTimeScale(long value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetTimeScale__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetDuration(long value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetDuration__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetFormat(uint value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetFormat__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetBitRate(long value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetBitRate__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the language as a single ushort. The three-char overload that follows sends separate
  /// characters instead.
  /// </summary>
  public override Result SetLanguage(ushort value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetLanguage__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three characters reach native code as separate arguments, with nothing checked on the C#
  /// side.
  /// </summary>
  public override Result SetLanguage(char a, char b, char c) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetLanguage__SWIG_1(swigCPtr, a, b, c), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetRegion(ushort arg0) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetRegion__SWIG_0(swigCPtr, arg0), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result SetRegion(char a, char b) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetRegion__SWIG_1(swigCPtr, a, b), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Result like the overridden setters above, but this method is not marked override.
  /// </summary>
  public Result SetSampleRate(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetSampleRate__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannels(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetChannels__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index picks the channel whose label is set. Nothing checks it here, so any bound is enforced
  /// only in native code, if at all.
  /// </summary>
  public Result SetChannelLabel(int index, int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetChannelLabel__SWIG_0(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelProgram(int index, int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetChannelProgram__SWIG_0(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetChannelContent(int index, int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetChannelContent__SWIG_0(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the other per-channel setters, but with a uint value, the same type GetChannelCoding
  /// returns.
  /// </summary>
  public Result SetChannelCoding(int index, uint value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetChannelCoding__SWIG_0(swigCPtr, index, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBitsPerSample(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetBitsPerSample__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBytesPerFrame(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetBytesPerFrame__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetFramesPerPacket(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetFramesPerPacket__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBytesPerPacket(int value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetBytesPerPacket__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Context forms send the PropertyContext as its int value, so an enum member equal to 2 arrives
  /// in native code as 2. They return the raw field value, so the only failure signal is a thrown
  /// pending exception.
  /// </summary>
  public long GetDuration(CMediaReader.PropertyContext context) {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetDuration__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base getter, yet goes through this type's own entry point and its raw pointer.
  /// </summary>
  public override long GetDuration() {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetDuration__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns void, unlike SetDuration(long), so this form has no Result through which to report a
  /// rejected value.
  /// </summary>
  public void SetDuration(CMediaReader.PropertyContext context, long value) {
    ModulePINVOKE.CAudioReaderProperties_SetDuration__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetBitRate(CMediaReader.PropertyContext context) {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetBitRate__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetBitRate() {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetBitRate__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitRate(CMediaReader.PropertyContext context, long value) {
    ModulePINVOKE.CAudioReaderProperties_SetBitRate__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetLanguage(CMediaReader.PropertyContext context) {
    ushort ret = ModulePINVOKE.CAudioReaderProperties_GetLanguage__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetLanguage() {
    ushort ret = ModulePINVOKE.CAudioReaderProperties_GetLanguage__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the language back as three sbyte out values plus a Result. GetLanguage() returns a
  /// single ushort instead.
  /// </summary>
  public override Result GetLanguage(out sbyte a, out sbyte b, out sbyte c) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_GetLanguage__SWIG_1_1(swigCPtr, out a, out b, out c), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLanguage(CMediaReader.PropertyContext context, ushort value) {
    ModulePINVOKE.CAudioReaderProperties_SetLanguage__SWIG_2(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetLanguage(CMediaReader.PropertyContext context, out sbyte a, out sbyte b, out sbyte c) {
    ModulePINVOKE.CAudioReaderProperties_GetLanguage__SWIG_2(swigCPtr, (int)context, out a, out b, out c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes char arguments, whereas the matching getter produces sbyte values. Setting and then
  /// reading a language needs a cast per character.
  /// </summary>
  public void SetLanguage(CMediaReader.PropertyContext context, char a, char b, char c) {
    ModulePINVOKE.CAudioReaderProperties_SetLanguage__SWIG_3(swigCPtr, (int)context, a, b, c);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetRegion(CMediaReader.PropertyContext context) {
    ushort ret = ModulePINVOKE.CAudioReaderProperties_GetRegion__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetRegion() {
    ushort ret = ModulePINVOKE.CAudioReaderProperties_GetRegion__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The region uses two sbyte characters where the language uses three, and returns a Result for
  /// the status.
  /// </summary>
  public override Result GetRegion(out sbyte a, out sbyte b) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_GetRegion__SWIG_1_1(swigCPtr, out a, out b), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRegion(CMediaReader.PropertyContext context, ushort region) {
    ModulePINVOKE.CAudioReaderProperties_SetRegion__SWIG_2(swigCPtr, (int)context, region);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void GetRegion(CMediaReader.PropertyContext context, out sbyte a, out sbyte b) {
    ModulePINVOKE.CAudioReaderProperties_GetRegion__SWIG_2(swigCPtr, (int)context, out a, out b);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRegion(CMediaReader.PropertyContext context, char a, char b) {
    ModulePINVOKE.CAudioReaderProperties_SetRegion__SWIG_3(swigCPtr, (int)context, a, b);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The format stays a uint in every overload, with or without a context.
  /// </summary>
  public uint GetFormat(CMediaReader.PropertyContext context) {
    uint ret = ModulePINVOKE.CAudioReaderProperties_GetFormat__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetFormat() {
    uint ret = ModulePINVOKE.CAudioReaderProperties_GetFormat__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFormat(CMediaReader.PropertyContext context, uint value) {
    ModulePINVOKE.CAudioReaderProperties_SetFormat__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public long GetTimeScale(CMediaReader.PropertyContext context) {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetTimeScale__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long GetTimeScale() {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetTimeScale__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTimeScale(CMediaReader.PropertyContext context, long value) {
    ModulePINVOKE.CAudioReaderProperties_SetTimeScale__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSampleRate(CMediaReader.PropertyContext context) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetSampleRate__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not an override. It reads the sample rate through this type's own entry point without a
  /// context.
  /// </summary>
  public int GetSampleRate() {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetSampleRate__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSampleRate(CMediaReader.PropertyContext context, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetSampleRate__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChannels(CMediaReader.PropertyContext context) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannels__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannels() {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannels__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChannels(CMediaReader.PropertyContext context, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetChannels__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChannelLabel(CMediaReader.PropertyContext context, int index) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannelLabel__SWIG_0(swigCPtr, (int)context, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Of the three label readers, only this one reports status through a Result; its out parameter
  /// is filled by native code. The other two return the label directly.
  /// </summary>
  public Result GetChannelLabel(int index, out int label) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_GetChannelLabel__SWIG_1_0(swigCPtr, index, out label), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelLabel(int index) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannelLabel__SWIG_1_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChannelLabel(CMediaReader.PropertyContext context, int index, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetChannelLabel__SWIG_1(swigCPtr, (int)context, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChannelProgram(CMediaReader.PropertyContext context, int index) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannelProgram__SWIG_0(swigCPtr, (int)context, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code fills program, and the Result reports the status of that read.
  /// </summary>
  public Result GetChannelProgram(int index, out int program) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_GetChannelProgram__SWIG_1_0(swigCPtr, index, out program), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelProgram(int index) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannelProgram__SWIG_1_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChannelProgram(CMediaReader.PropertyContext context, int index, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetChannelProgram__SWIG_1(swigCPtr, (int)context, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetChannelContent(CMediaReader.PropertyContext context, int index) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannelContent__SWIG_0(swigCPtr, (int)context, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetChannelContent(int index, out int content) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_GetChannelContent__SWIG_1_0(swigCPtr, index, out content), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetChannelContent(int index) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetChannelContent__SWIG_1_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChannelContent(CMediaReader.PropertyContext context, int index, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetChannelContent__SWIG_1(swigCPtr, (int)context, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetChannelCoding(CMediaReader.PropertyContext context, int index) {
    uint ret = ModulePINVOKE.CAudioReaderProperties_GetChannelCoding__SWIG_0(swigCPtr, (int)context, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Coding is read as uint, while label, program and content use int.
  /// </summary>
  public Result GetChannelCoding(int index, out uint coding) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_GetChannelCoding__SWIG_1_0(swigCPtr, index, out coding), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetChannelCoding(int index) {
    uint ret = ModulePINVOKE.CAudioReaderProperties_GetChannelCoding__SWIG_1_1(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetChannelCoding(CMediaReader.PropertyContext context, int index, uint value) {
    ModulePINVOKE.CAudioReaderProperties_SetChannelCoding__SWIG_1(swigCPtr, (int)context, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Bits per sample uses the usual trio: a getter with a context, a getter without, and a void
  /// setter with a context.
  /// </summary>
  public int GetBitsPerSample(CMediaReader.PropertyContext context) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetBitsPerSample__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBitsPerSample() {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetBitsPerSample__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBitsPerSample(CMediaReader.PropertyContext context, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetBitsPerSample__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBytesPerFrame(CMediaReader.PropertyContext context) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetBytesPerFrame__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetBytesPerFrame() {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetBytesPerFrame__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBytesPerFrame(CMediaReader.PropertyContext context, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetBytesPerFrame__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFramesPerPacket(CMediaReader.PropertyContext context) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetFramesPerPacket__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFramesPerPacket() {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetFramesPerPacket__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns void, whereas SetFramesPerPacket(int) returns a Result for the same field.
  /// </summary>
  public void SetFramesPerPacket(CMediaReader.PropertyContext context, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetFramesPerPacket__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBytesPerPacket(CMediaReader.PropertyContext context) {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetBytesPerPacket__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the raw pointer. Once disposed, that pointer is zero and is still passed to native code.
  /// </summary>
  public int GetBytesPerPacket() {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetBytesPerPacket__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last context setter, which like the rest sends the enum as an int and surfaces errors only
  /// as pending exceptions.
  /// </summary>
  public void SetBytesPerPacket(CMediaReader.PropertyContext context, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetBytesPerPacket__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
