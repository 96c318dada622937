/*
 * Wraps a native device-message object in a managed class so callers can build, inspect and
 * release messages through ModulePINVOKE. Each static factory calls one native constructor entry
 * point. It turns a zero pointer into null and otherwise wraps the result as an owning instance.
 * The two public data constructors do the same for a raw pointer with a length, or for a
 * CByteArray. Instance accessors pass the stored swigCPtr to native functions, and each factory,
 * data constructor and accessor then checks SWIGPendingException so a recorded native error is
 * rethrown in managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
/// <summary>
/// Holds two views of one native object: the base class receives the pointer after SWIGUpcast,
/// while swigCPtr keeps the pointer as passed in, for this class's own native calls.
/// </summary>
public class CSony9PinDeviceMessage : CDeviceMessage {
  /// <summary>
  /// HandleRef ties the raw pointer to this wrapper, so the wrapper stays reachable while a native
  /// call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base, where Dispose reads it back as swigCMemOwn; the native delete in
  /// Dispose runs only while that flag is true.
  /// </summary>
  public CSony9PinDeviceMessage(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSony9PinDeviceMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// instead of a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CSony9PinDeviceMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from both seeing a non-zero handle and both
    // running the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a later Dispose finds no ownership and skips
          // it.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSony9PinDeviceMessage(swigCPtr);
        }
        // The handle is zeroed even when the object was not owned, so a second Dispose skips this
        // whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs on every call, inside the lock, including when this class's handle was
      // already zero.
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// The body is empty, so every call leaves the reference as it is; the factories below call it on
  /// each result, null included.
  /// </summary>
  public static void AutoUpcast(ref CSony9PinDeviceMessage dibObject) {
  }
  /// <summary>
  /// A null input returns null without touching native code.
  /// </summary>
  public static new CSony9PinDeviceMessage Upcast(CObject dibObject) {
    if (dibObject == null)
    {
      return null;
    }
    // Acquire runs on the source first. The new wrapper is then built with cMemoryOwn true, so its
    // own Dispose will call the native delete.
    dibObject.Acquire();
    // The pointer from GetInterfaceCPtr becomes this class's swigCPtr. The constructor also runs
    // it through SWIGUpcast to get the pointer held by the base.
    CSony9PinDeviceMessage returnObject = new CSony9PinDeviceMessage(dibObject.GetInterfaceCPtr().Handle, true);
    CSony9PinDeviceMessage.AutoUpcast(ref returnObject);
    return returnObject;
  }
  /// <summary>
  /// Declared with new, so it hides the base member instead of overriding it; which property runs
  /// depends on the static type of the reference used.
  /// </summary>
  public new object DebugProperties { get { return Module.DebugProperties.Create(this); } }


  /// <summary>
  /// Every static factory below follows this pattern. It calls a native constructor, maps a zero
  /// pointer to null and otherwise wraps the pointer as its owner. It then rethrows any pending
  /// native exception, a check that comes after wrapping, so a wrapper may already exist when it
  /// throws.
  /// </summary>
  public static CSony9PinDeviceMessage Stop() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Stop();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Play() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Play();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Record() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Record();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Eject() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Eject();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage FastForward() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_FastForward();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Rewind() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Rewind();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// speed is passed unchanged as a 16-bit value; nothing on the managed side checks its range, and
  /// Variable and Shuttle do the same.
  /// </summary>
  public static CSony9PinDeviceMessage Jog(short speed) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Jog(speed);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Variable(short speed) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Variable(speed);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Shuttle(short speed) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Shuttle(speed);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// position reaches native code by pointer through CTimeCode.getCPtr; InPreset, OutPreset and
  /// PrerollPreset pass their timecode the same way.
  /// </summary>
  public static CSony9PinDeviceMessage CueUpWithData(CTimeCode position) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_CueUpWithData(CTimeCode.getCPtr(position));
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Preview() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Preview();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Review() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Review();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage AutoEdit() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_AutoEdit();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dataBytes is forwarded as a single byte with no managed-side check.
  /// </summary>
  public static CSony9PinDeviceMessage SenseReturn(byte dataBytes) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_SenseReturn(dataBytes);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage InPreset(CTimeCode position) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_InPreset(CTimeCode.getCPtr(position));
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage OutPreset(CTimeCode position) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_OutPreset(CTimeCode.getCPtr(position));
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int, so a combined member such as InsertA12 reaches native code as its
  /// number, 67.
  /// </summary>
  public static CSony9PinDeviceMessage EditPreset(EditMode mode) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_EditPreset((int)mode);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// mode and flags travel as separate ints. EditFlags members can be OR'd together:
  /// EditFlags_DigitalAudio1 | EditFlags_DigitalAudio3 gives 5.
  /// </summary>
  public static CSony9PinDeviceMessage EditPresetExtended(EditMode mode, EditFlags flags) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_EditPresetExtended((int)mode, (int)flags);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage PrerollPreset(CTimeCode position) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_PrerollPreset(CTimeCode.getCPtr(position));
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage AutoModeOn() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_AutoModeOn();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage AutoModeOff() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_AutoModeOff();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless overload below calls its own native entry point instead of calling this one,
  /// so whatever request it uses is chosen on the native side.
  /// </summary>
  public static CSony9PinDeviceMessage CurrentTimeSense(byte request) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_CurrentTimeSense__SWIG_0(request);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage CurrentTimeSense() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_CurrentTimeSense__SWIG_1();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with CurrentTimeSense, the overload without length reaches a separate native entry point.
  /// </summary>
  public static CSony9PinDeviceMessage StatusSense(byte length) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_StatusSense__SWIG_0(length);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage StatusSense() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_StatusSense__SWIG_1();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless overload below likewise has its own native entry point rather than a managed
  /// default for blocks.
  /// </summary>
  public static CSony9PinDeviceMessage ExtendedStatusSense(byte blocks) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_ExtendedStatusSense__SWIG_0(blocks);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage ExtendedStatusSense() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_ExtendedStatusSense__SWIG_1();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CSony9PinDeviceMessage Ack() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Ack();
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// error is taken as a byte, not as NakErrorType, so an enum value must be cast first:
  /// (byte)NakErrorType.UnknownCommand gives 0.
  /// </summary>
  public static CSony9PinDeviceMessage Nak(byte error) {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_Nak(error);
    CSony9PinDeviceMessage ret = (cPtr == System.IntPtr.Zero) ? null : new CSony9PinDeviceMessage(cPtr, true);
    CSony9PinDeviceMessage.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chains to the wrapping constructor with ownership, so the native object made from data and
  /// length belongs to this instance. The pending-exception check runs only after that constructor
  /// finishes.
  /// </summary>
  public CSony9PinDeviceMessage(IntPtr data, int length) : this(ModulePINVOKE.new_CSony9PinDeviceMessage__SWIG_0(data, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same flow as the constructor above; message is passed as its native pointer through
  /// CByteArray.getCPtr.
  /// </summary>
  public CSony9PinDeviceMessage(CByteArray message) : this(ModulePINVOKE.new_CSony9PinDeviceMessage__SWIG_1(CByteArray.getCPtr(message)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning CByteArray, or null for a zero pointer, and each result
  /// releases its native array through its own Dispose.
  /// </summary>
  public override CByteArray GetDeviceMessage() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceMessage_GetDeviceMessage(swigCPtr);
    CByteArray ret = (cPtr == System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base version so the call goes through swigCPtr, this class's own pointer, rather
  /// than the upcast one held by the base.
  /// </summary>
  public override int GetLength() {
    int ret = ModulePINVOKE.CSony9PinDeviceMessage_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetCommand1, GetDataCount and GetCommand2 read from the native object on every call; nothing
  /// is cached on the managed side.
  /// </summary>
  public int GetCommand1() {
    int ret = ModulePINVOKE.CSony9PinDeviceMessage_GetCommand1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetDataCount() {
    int ret = ModulePINVOKE.CSony9PinDeviceMessage_GetDataCount(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCommand2() {
    int ret = ModulePINVOKE.CSony9PinDeviceMessage_GetCommand2(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index is not checked here. Any bounds handling belongs to the native function, and any error
  /// it records is rethrown by the check below.
  /// </summary>
  public byte GetData(int index) {
    byte ret = ModulePINVOKE.CSony9PinDeviceMessage_GetData(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native message itself; there is no managed copy of the bytes to keep in step.
  /// </summary>
  public void SetData(int index, byte value) {
    ModulePINVOKE.CSony9PinDeviceMessage_SetData(swigCPtr, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ContainsAck, ContainsNak and ContainsStatus each ask the native object to classify the message
  /// and return the answer as bool.
  /// </summary>
  public bool ContainsAck() {
    bool ret = ModulePINVOKE.CSony9PinDeviceMessage_ContainsAck(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsNak() {
    bool ret = ModulePINVOKE.CSony9PinDeviceMessage_ContainsNak(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsStatus() {
    bool ret = ModulePINVOKE.CSony9PinDeviceMessage_ContainsStatus(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first initialised; unlike the calls above, no
  /// pending-exception check follows it.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSony9PinDeviceMessage_Type_get();
  /// <summary>
  /// The values are not contiguous: 3 and 5 have no member, so casting an arbitrary number to
  /// MessageType can yield an unnamed value.
  /// </summary>
  public enum MessageType {
    SystemRequest = 0,
    SystemResponse = 1,
    TransportRequest = 2,
    PresetRequest = 4,
    SenseRequest = 6,
    SenseResponse = 7 
  }

  /// <summary>
  /// The values are not sequential, and the numbers are fixed as listed.
  /// </summary>
  public enum TransportType {
    StopCommand = 0,
    PlayCommand = 1,
    RecordCommand = 2,
    CueCommand = 0x31,
    FastForwardCommand = 0x10,
    RewindCommand = 0x20 
  }

  public enum NakErrorType {
    UnknownCommand = 0 
  }

  /// <summary>
  /// Each member is one bit (1, 2, 4, 8), so they combine without overlap; all four together give
  /// 15.
  /// </summary>
  public enum EditFlags {
    EditFlags_None = 0,
    EditFlags_DigitalAudio1 = 1,
    EditFlags_DigitalAudio2 = 2,
    EditFlags_DigitalAudio3 = 4,
    EditFlags_DigitalAudio4 = 8 
  }

  /// <summary>
  /// Several members are sums of bit values. InsertA1 = 65 is Insert (64) plus Audio1 (1), and
  /// InsertA12 = 67 adds Audio2 (2). InsertV1 = 80 is Insert plus Video (16), and InsertV12 = 83 is
  /// 64 + 16 + 2 + 1.
  /// </summary>
  public enum EditMode {
    Crash = 0,
    Audio1 = 1,
    Audio2 = 2,
    TimeCode = 4,
    Video = 16,
    Assemble = 32,
    Insert = 64,
    InsertA1 = 65,
    InsertA2 = 66,
    InsertA12 = 67,
    InsertV1 = 80,
    InsertV12 = 83 
  }

}
}
