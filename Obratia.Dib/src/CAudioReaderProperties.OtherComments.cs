/*
 * Wraps a native audio reader properties object so C# code can read and set its fields through
 * ModulePINVOKE entry points. Each constructor obtains a native pointer, hands the upcast form of
 * it to CAudioProperties and keeps the raw form for this type's own calls. Every accessor passes
 * that raw handle to its native function, then rethrows any exception the native side left
 * pending, so native failures surface as C# exceptions. Most properties come in a plain form and a
 * form taking a CMediaReader.PropertyContext that is passed as an int. Dispose deletes the native
 * object only when this wrapper owns it, then always runs the base Dispose.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/** A wrapper for reader properties if the media object is audio. */
public class CAudioReaderProperties : CAudioProperties {
  /// <summary>
  /// Raw native pointer used by every call in this class, while the base holds the upcast pointer.
  /// Dispose resets it to a zero handle, so any call made after disposal passes IntPtr.Zero to
  /// native code.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Wraps an existing native pointer without creating anything. The base receives the pointer
  /// converted by CAudioReaderProperties_SWIGUpcast, while swigCPtr keeps cPtr unchanged.
  /// cMemoryOwn decides whether Dispose will delete the native object. The HandleRef ties the
  /// pointer to this wrapper so the wrapper stays reachable while a native call runs.
  /// </summary>
  public CAudioReaderProperties(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CAudioReaderProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass into native calls. A null wrapper yields a zero handle instead of
  /// throwing, so the copy constructor below can pass a null argument through as a zero pointer.
  /// </summary>
  public static HandleRef getCPtr(CAudioReaderProperties obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The whole release runs under a lock on this wrapper, so two threads disposing at once cannot
  /// both reach the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag lives in the base class and is cleared before the delete.
          // base.Dispose below therefore always sees it as false once this type has released the
          // object.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CAudioReaderProperties(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object. A repeated Dispose
        // skips the block, and a non-owning wrapper just drops its pointer without deleting
        // anything.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs on every Dispose, including repeats where the handle was already zero, and still
      // inside the lock.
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
    // A null source returns null without any native call.
    if (dibObject == null) return null;
    // Acquire runs on the source before the new wrapper is built with ownership set to true. That
    // wrapper's Dispose will later call delete_CAudioReaderProperties on the same interface
    // pointer.
    dibObject.Acquire();
    // The source's interface pointer is used as it stands. Both wrappers then refer to one native
    // object, so a value set through either one is read back through the other.
    var toReturn = new CAudioReaderProperties(dibObject.GetInterfaceCPtr().Handle, true);
    // AutoUpcast receives the new wrapper by ref, and the method returns whatever reference is
    // left in that variable afterwards.
    AutoUpcast(ref toReturn);
    return toReturn;
  }

/** A wrapper for accessing typed properties of reader media. */
  public global::System.Object DebugProperties { get {return global::Obratia.Dib.Module.DebugProperties.Create(this);} }
  /// <summary>
  /// This type's identifier as reported by native code. It is read once when the class is first
  /// initialised and can be compared against through IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CAudioReaderProperties_Type_get();

  /// <summary>
  /// Creates a new native object from an existing one, and this wrapper owns it. A null argument
  /// reaches native code as a zero pointer through getCPtr. A native error is raised only after the
  /// chained constructor has already stored the pointer.
  /// </summary>
  public CAudioReaderProperties(CAudioReaderProperties properties) : this(ModulePINVOKE.new_CAudioReaderProperties__SWIG_0(CAudioReaderProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a fresh native object and owns it. The pending-exception check runs after the chained
  /// constructor, as in the other constructors.
  /// </summary>
  public CAudioReaderProperties() : this(ModulePINVOKE.new_CAudioReaderProperties__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds reader properties from a plain CAudioProperties, whose handle comes from that class's
  /// own getCPtr. A null argument again becomes a zero pointer.
  /// </summary>
  public CAudioReaderProperties(CAudioProperties properties) : this(ModulePINVOKE.new_CAudioReaderProperties__SWIG_2(CAudioProperties.getCPtr(properties)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The type test is done entirely in native code on this type's raw pointer. Like every wrapper
  /// below, it checks the pending-exception slot right after the call, so a native failure throws
  /// here instead of returning a misleading false.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CAudioReaderProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters of this form wrap the native status in a Result created with ownership set to true.
  /// The caller gets that status back instead of an exception, unless native code also left an
  /// exception pending.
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
  /// Takes the language as one ushort value. The char overload below passes three separate
  /// characters instead.
  /// </summary>
  public override Result SetLanguage(ushort value) {
    Result ret = new Result(ModulePINVOKE.CAudioReaderProperties_SetLanguage__SWIG_0(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of a, b and c is sent to native code as a separate argument. No length or range check is
  /// made on the C# side.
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
  /// Returns a Result like the overridden setters, but this method is declared here without
  /// override.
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
  /// Index chooses which channel's label is set. It is passed to native code without any check, so
  /// bounds are enforced only on the native side, if at all.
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
  /// Same index pattern as the other per-channel setters, but the value is a uint, matching the
  /// uint that GetChannelCoding returns.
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
  /// Context overloads pass the PropertyContext enum as its underlying int, so an enum member whose
  /// value is 1 reaches native code as 1. They return the raw value with no Result, so a failure
  /// can show only as a thrown pending exception.
  /// </summary>
  public long GetDuration(CMediaReader.PropertyContext context) {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetDuration__SWIG_0(swigCPtr, (int)context);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base getter but reads through this type's own native entry point, using the raw
  /// pointer rather than the base's upcast one.
  /// </summary>
  public override long GetDuration() {
    long ret = ModulePINVOKE.CAudioReaderProperties_GetDuration__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike SetDuration(long), this form returns nothing. Rejected values cannot be reported
  /// through a Result here.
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
  /// Gives the language back as three sbyte characters through out parameters, with a Result for
  /// the status. GetLanguage() instead returns it as a single ushort.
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
  /// Takes C# chars, while the matching getter hands back sbyte values. Setting and then reading a
  /// language therefore needs a cast on each character.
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
  /// The region follows the language pattern with two sbyte characters instead of three, plus a
  /// Result for the status.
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
  /// Format is carried as a uint in both directions, with or without a context.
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
  /// Not an override. It reads through this type's own entry point with no context argument.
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
  /// Labels can be read three ways: with a context, returning the value; with an out parameter and
  /// a Result; or by index only, returning the value directly. Only this form reports status apart
  /// from exceptions.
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
  /// The out parameter is filled by native code, and the Result carries the status of that read.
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
  /// Coding is the one per-channel field read as uint. Label, program and content are read as int.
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
  /// Bits per sample follows the same three-method pattern as the other scalar fields: a getter
  /// with a context, one without, and a setter with a context.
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
  /// The context setter returns void. SetFramesPerPacket(int) returns a Result for the same field.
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
  /// Reads through the raw pointer. After Dispose that pointer is zero, and the call still reaches
  /// native code.
  /// </summary>
  public int GetBytesPerPacket() {
    int ret = ModulePINVOKE.CAudioReaderProperties_GetBytesPerPacket__SWIG_1_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ends the context setters. Like the others, it passes the enum as int and relies only on the
  /// pending-exception check for errors.
  /// </summary>
  public void SetBytesPerPacket(CMediaReader.PropertyContext context, int value) {
    ModulePINVOKE.CAudioReaderProperties_SetBytesPerPacket__SWIG_1(swigCPtr, (int)context, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
