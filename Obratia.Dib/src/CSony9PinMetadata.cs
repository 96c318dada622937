/*
 * Wraps a native metadata element that carries a device status and exposes its transport and alarm
 * flags, its encoded length, and reading and writing through a binary reader or writer, a stream
 * or a byte array. Instance members pass the native pointer held in swigCPtr to a ModulePINVOKE
 * entry point, then check SWIGPendingException and rethrow any exception the native side queued
 * during that call. A wrapper built with cMemoryOwn true owns its native object, and Dispose
 * deletes it at most once before handing on to the base class. Upcast turns a generic CObject into
 * this wrapper by acquiring it and wrapping its interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps two views of one native object: the base class holds the pointer converted to the base
/// type, while this class holds the derived pointer used by its own entry points.
/// </summary>
public class CSony9PinMetadata : CMetadataElement {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the object
  /// cannot be finalized while the pointer is in use.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by CSony9PinMetadata_SWIGUpcast, and swigCPtr keeps
  /// the unconverted one; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public CSony9PinMetadata(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CSony9PinMetadata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a null pointer instead of
  /// the call failing in managed code.
  /// </summary>
  public static HandleRef getCPtr(CSony9PinMetadata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps two concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete makes any repeat call skip deletion.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CSony9PinMetadata(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so getCPtr afterwards yields a null
        // handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs on every call, including when the pointer was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The body is empty, so the reference is left exactly as passed in.
  /// </summary>
  public static void AutoUpcast(ref CSony9PinMetadata dibObject) {
  }

  public static CSony9PinMetadata Upcast(CObject dibObject) {
    // Null input returns null without any native call.
    if (dibObject == null)
      return null;

    // Acquire is taken on the source before a second, owning wrapper is built over the same native
    // interface pointer, whose Dispose will call delete_CSony9PinMetadata.
    dibObject.Acquire();

    CSony9PinMetadata derivedType = new CSony9PinMetadata(dibObject.GetInterfaceCPtr().Handle, true);

    AutoUpcast(ref derivedType);

    return derivedType;
  }

  /// <summary>
  /// Builds a new debug view object on every read of the property.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Copy constructor; a null element reaches the native constructor as a zero pointer, and any
  /// queued native exception is thrown after the wrapper is set up.
  /// </summary>
  public CSony9PinMetadata(CSony9PinMetadata element) : this(ModulePINVOKE.new_CSony9PinMetadata__SWIG_0(CSony9PinMetadata.getCPtr(element)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native element owned by this wrapper.
  /// </summary>
  public CSony9PinMetadata() : this(ModulePINVOKE.new_CSony9PinMetadata__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the element from a device status; a null status is passed as a zero pointer.
  /// </summary>
  public CSony9PinMetadata(CSony9PinDeviceStatus status) : this(ModulePINVOKE.new_CSony9PinMetadata__SWIG_2(CSony9PinDeviceStatus.getCPtr(status)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CSony9PinDeviceStatus GetStatus() {
    IntPtr ret = ModulePINVOKE.CSony9PinMetadata_GetStatus(swigCPtr);
    // A zero return gives null; otherwise the result owns the returned native object, so each call
    // yields a separate wrapper with its own Dispose.
    CSony9PinDeviceStatus result = (ret == IntPtr.Zero) ? null : new CSony9PinDeviceStatus(ret, true);
    CSony9PinDeviceStatus.AutoUpcast(ref result);
    // The check comes after the wrapper is built, so on a queued exception that wrapper is
    // discarded without being returned.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  public override int GetLength() {
    // The length is whatever the native element reports for its encoded form.
    int ret = ModulePINVOKE.CSony9PinMetadata_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, int length) {
    // The length is forwarded unchanged; the returned Result owns its native result object.
    Result ret = new Result(ModulePINVOKE.CSony9PinMetadata_Read__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    // Same as the reader overload, but reads from a CStream.
    Result ret = new Result(ModulePINVOKE.CSony9PinMetadata_Read__SWIG_1_0(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    // No length is passed, so the native side reads from the array as a whole.
    Result ret = new Result(ModulePINVOKE.CSony9PinMetadata_Read__SWIG_1_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    // The returned Result wraps the native outcome with ownership.
    Result ret = new Result(ModulePINVOKE.CSony9PinMetadata_Write__SWIG_0(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(out CByteArray buffer) {
    // Allocates an unmanaged slot that receives the native pointer to the written array; 8 bytes
    // is enough to hold a 64-bit pointer.
    IntPtr bufferTemp = Marshal.AllocHGlobal(8);
    HandleRef bufferPtr = new HandleRef(bufferTemp, bufferTemp);
    // Seeding the slot with zero means that if the native call stores nothing, buffer comes out
    // null.
    Marshal.WriteIntPtr(bufferTemp, IntPtr.Zero);
  try {
      Result ret = new Result(ModulePINVOKE.CSony9PinMetadata_Write__SWIG_1_0(swigCPtr, bufferPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The finally block runs even when a queued exception is thrown, so the slot is freed and
      // the out parameter is assigned on every path.
      IntPtr bufferVal = Marshal.ReadIntPtr(bufferTemp);
      Marshal.FreeHGlobal(bufferTemp);
      if (bufferVal == IntPtr.Zero)
        buffer = null;
      else
      {
        // The new CByteArray owns the returned native array.
        buffer = new CByteArray(bufferVal, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result Write(CStream stream) {
    // Writes the encoded element into the given stream.
    Result ret = new Result(ModulePINVOKE.CSony9PinMetadata_Write__SWIG_1_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetLocal() {
    // This and each boolean getter below read one status flag from the native element through its
    // own entry point, with the same pending-exception check.
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetLocal(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetHardwareError() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetHardwareError(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetTapeOut() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetTapeOut(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPlay() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetPlay(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetRecord() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetRecord(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetFastForward() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetFastForward(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetRewind() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetRewind(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetEject() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetEject(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetStop() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetStop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetStandby() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetStandby(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCuedUp() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetCuedUp(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetStill() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetStill(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetReverse() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetReverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetVariable() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetVariable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetJog() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetJog(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetShuttle() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetShuttle(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetServoLock() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetServoLock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetCueing() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetCueing(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPreroll() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetPreroll(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetPreview() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetPreview(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetAutoEdit() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetAutoEdit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetReview() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetReview(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetEdit() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetEdit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetRecordInhibit() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetRecordInhibit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetSystemAlarm() {
    // Alarm flags are read the same way as the transport flags above.
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetSystemAlarm(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetServoAlarm() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetServoAlarm(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetEndOfTape() {
    // The tape-position flags follow the same pattern.
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetEndOfTape(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetNearEndOfTape() {
    bool ret = ModulePINVOKE.CSony9PinMetadata_GetNearEndOfTape(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Result GetProperties(CProperties properties) {
    // Fills the supplied properties object through the native side; the returned Result owns its
    // native object.
    Result ret = new Result(ModulePINVOKE.CSony9PinMetadata_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from the native side when the class is initialized and shared by all instances.
  /// </summary>
  public readonly static uint Type = ModulePINVOKE.CSony9PinMetadata_Type_get();
}

}
