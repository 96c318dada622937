/*
 * Wraps a native VDCP device message object for .NET through P/Invoke calls on ModulePINVOKE. Each
 * instance holds a HandleRef to the native object and passes it to every instance call, while the
 * base class receives the same object through an upcast pointer. Static factories and the
 * constructors create native messages and wrap them with ownership set, so Dispose deletes the
 * native object once and then zeroes the handle. After every native call the wrapper checks a
 * pending-exception flag and throws the stored exception, so native errors surface as .NET
 * exceptions once the call has returned.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Class that represents a message using the VDCP protocol.</para><para>VDCP Device messages are sent across the RS-422 network using the VDCP protocol. </para><para>VDCP is a full-duplex protocol for RS-422 communication between VTR/VCR/Video Server and other devices. </para><para>(eg. an edit controller) VDCP messages are organized into sets of <i>commands</i> and <i>responses.</i></para>
/// </summary> 
public class CVdcpDeviceMessage : CDeviceMessage {
  /// <summary>
  /// Pointer to the native object as this class sees it; HandleRef keeps this wrapper from being
  /// collected while a native call that uses it is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by CVdcpDeviceMessage_SWIGUpcast, while this class keeps
  /// the unconverted pointer for its own calls; cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  public CVdcpDeviceMessage(global::System.IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CVdcpDeviceMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
  /// the call failing on the C# side.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CVdcpDeviceMessage obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance so two threads cannot both delete the same native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a repeated Dispose cannot reach the
          // delete a second time.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CVdcpDeviceMessage(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this block entirely; base.Dispose still
        // runs on every call so the base can release its own state.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public enum MessageType {
    SystemCommand = 0,
    ImmediateCommand = 1,
    PresetCommand = 2,
    SenseRequest = 3,
    DeferredCommand = 4,
    MacroCommand = 5,
  }

  /// <summary>
  /// Has an empty body, so the calls to it in this class leave the wrapper exactly as it was
  /// created.
  /// </summary>
  public static new void AutoUpcast(ref CVdcpDeviceMessage dibObject) {
  }

  /// <summary>
  /// Turns any CObject into this wrapper type without a type check on the C# side; a null input
  /// returns null before any native call.
  /// </summary>
  public new static CVdcpDeviceMessage Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }

    // Acquire is called on the source before its interface pointer is wrapped with ownership set,
    // because the returned wrapper's Dispose will pass that pointer to delete_CVdcpDeviceMessage.
    dibObject.Acquire();
    CVdcpDeviceMessage returnValue = new CVdcpDeviceMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref returnValue);

    return returnValue;
  }

  public object DebugProperties {
    // Calls DebugProperties.Create on every read rather than caching the result.
    get { return Dib.Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// These values are fetched from the native library once, during type initialization; being
  /// static readonly rather than const, they cannot serve as switch case labels and must be
  /// compared with ==.
  /// </summary>
  public static new readonly uint Type = ModulePINVOKE.CVdcpDeviceMessage_Type_get();
  public static new readonly byte Stop = ModulePINVOKE.CVdcpDeviceMessage_Stop_get();
  public static new readonly byte Play = ModulePINVOKE.CVdcpDeviceMessage_Play_get();
  public static new readonly byte Record = ModulePINVOKE.CVdcpDeviceMessage_Record_get();
  public static new readonly byte SortMode = ModulePINVOKE.CVdcpDeviceMessage_SortMode_get();
  public static new readonly byte ClosePort = ModulePINVOKE.CVdcpDeviceMessage_ClosePort_get();
  public static new readonly byte SelectPort = ModulePINVOKE.CVdcpDeviceMessage_SelectPort_get();
  public static new readonly byte RecordInit = ModulePINVOKE.CVdcpDeviceMessage_RecordInit_get();
  public static new readonly byte PlayCue = ModulePINVOKE.CVdcpDeviceMessage_PlayCue_get();
  public static new readonly byte CueWithData = ModulePINVOKE.CVdcpDeviceMessage_CueWithData_get();
  public static new readonly byte DeleteId = ModulePINVOKE.CVdcpDeviceMessage_DeleteId_get();
  public static new readonly byte RecordInitWithData = ModulePINVOKE.CVdcpDeviceMessage_RecordInitWithData_get();
  public static new readonly byte OpenPortRequest = ModulePINVOKE.CVdcpDeviceMessage_OpenPortRequest_get();
  public static new readonly byte OpenPortGrant = ModulePINVOKE.CVdcpDeviceMessage_OpenPortGrant_get();
  public static new readonly byte Next = ModulePINVOKE.CVdcpDeviceMessage_Next_get();
  public static new readonly byte NextResponse = ModulePINVOKE.CVdcpDeviceMessage_NextResponse_get();
  public static new readonly byte PortStatusRequest = ModulePINVOKE.CVdcpDeviceMessage_PortStatusRequest_get();
  public static new readonly byte PortStatusResponse = ModulePINVOKE.CVdcpDeviceMessage_PortStatusResponse_get();
  public static new readonly byte PositionRequest = ModulePINVOKE.CVdcpDeviceMessage_PositionRequest_get();
  public static new readonly byte PositionResponse = ModulePINVOKE.CVdcpDeviceMessage_PositionResponse_get();
  public static new readonly byte DeviceTypeRequest = ModulePINVOKE.CVdcpDeviceMessage_DeviceTypeRequest_get();
  public static new readonly byte DeviceTypeResponse = ModulePINVOKE.CVdcpDeviceMessage_DeviceTypeResponse_get();
  public static new readonly byte SystemStatusRequest = ModulePINVOKE.CVdcpDeviceMessage_SystemStatusRequest_get();
  public static new readonly byte SystemStatusResponse = ModulePINVOKE.CVdcpDeviceMessage_SystemStatusResponse_get();
  public static new readonly byte IdListRequest = ModulePINVOKE.CVdcpDeviceMessage_IdListRequest_get();
  public static new readonly byte ListOfIds = ModulePINVOKE.CVdcpDeviceMessage_ListOfIds_get();
  public static new readonly byte IdRequest = ModulePINVOKE.CVdcpDeviceMessage_IdRequest_get();
  public static new readonly byte IdPresence = ModulePINVOKE.CVdcpDeviceMessage_IdPresence_get();
  public static new readonly byte AddedListRequest = ModulePINVOKE.CVdcpDeviceMessage_AddedListRequest_get();
  public static new readonly byte ListIdsAdded = ModulePINVOKE.CVdcpDeviceMessage_ListIdsAdded_get();
  public static new readonly byte DeletedListRequest = ModulePINVOKE.CVdcpDeviceMessage_DeletedListRequest_get();
  public static new readonly byte ListIdsDeleted = ModulePINVOKE.CVdcpDeviceMessage_ListIdsDeleted_get();

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage Ack() {
    // Each factory follows the same steps: a zero pointer from the native side yields null, any
    // other pointer is wrapped with ownership so Dispose deletes it, and the pending-exception
    // check runs only after the wrapper exists.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_Ack();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage AddedList() {
    // Same steps as Ack, using the native AddedList factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_AddedList();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage DeletedList() {
    // Same steps as Ack, using the native DeletedList factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_DeletedList();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage UndefinedError() {
    // Same steps as Ack, using the native UndefinedError factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_UndefinedError();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage ChecksumError() {
    // Same steps as Ack, using the native ChecksumError factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_ChecksumError();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage DeviceType() {
    // Same steps as Ack, using the native DeviceType factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_DeviceType();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage Id() {
    // Same steps as Ack, using the native Id factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_Id();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage IdList() {
    // Same steps as Ack, using the native IdList factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_IdList();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage OpenPort() {
    // Same steps as Ack, using the native OpenPort factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_OpenPort();
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage Position(byte type) {
    // The type byte is passed to the native factory unchanged; no range check happens here.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_Position(type);
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage Status(byte bitMask, byte status1, byte port) {
    // The three bytes are passed in the order bitMask, status1, port, with no checks on the C#
    // side.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_Status(bitMask, status1, port);
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Factory method that creates a message with a command/response set.</para> 
  /// </summary> 
  /// <returns>
  /// New command/response message 
  /// </returns> 
  public static CVdcpDeviceMessage SystemStatus(byte bitMask, byte storedIds) {
    // bitMask and storedIds are passed through unchanged to the native factory.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_SystemStatus(bitMask, storedIds);
    CVdcpDeviceMessage ret = (cPtr == global::System.IntPtr.Zero) ? null : new CVdcpDeviceMessage(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native constructor runs inside the chained constructor call, so by the time the
  /// pending-exception check runs, the wrapper already exists and owns the returned pointer; data
  /// must stay valid and hold at least length bytes for the duration of that call.
  /// </summary>
  public CVdcpDeviceMessage(global::System.IntPtr data, int length, bool fullMessage) : this(ModulePINVOKE.new_CVdcpDeviceMessage__SWIG_0(data, length, fullMessage), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the previous constructor but without the fullMessage flag, so a different native
  /// overload is used.
  /// </summary>
  public CVdcpDeviceMessage(global::System.IntPtr data, int length) : this(ModulePINVOKE.new_CVdcpDeviceMessage__SWIG_1(data, length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The byte array is handed over by its native handle, and fullMessage is passed through
  /// unchanged.
  /// </summary>
  public CVdcpDeviceMessage(CByteArray message, bool fullMessage) : this(ModulePINVOKE.new_CVdcpDeviceMessage__SWIG_2(CByteArray.getCPtr(message), fullMessage), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public override CByteArray GetDeviceMessage() {
    // Returns a new CByteArray wrapper that owns the returned pointer, or null when the native
    // side returns a zero pointer.
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_GetDeviceMessage(swigCPtr);
    CByteArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int GetLength() {
    // Passes swigCPtr rather than the base pointer, so the native override for this type answers.
    int ret = ModulePINVOKE.CVdcpDeviceMessage_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCommand1() {
    int ret = ModulePINVOKE.CVdcpDeviceMessage_GetCommand1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetExtended() {
    bool ret = ModulePINVOKE.CVdcpDeviceMessage_GetExtended(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native return value in a Result that owns it, so the caller should dispose the
  /// Result.
  /// </summary>
  public Result SetCommand1(int value) {
    Result ret = new Result(ModulePINVOKE.CVdcpDeviceMessage_SetCommand1(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetCommand2() {
    int ret = ModulePINVOKE.CVdcpDeviceMessage_GetCommand2(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetCommand2(int value) {
    Result ret = new Result(ModulePINVOKE.CVdcpDeviceMessage_SetCommand2(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CString GetDataString() {
    global::System.IntPtr cPtr = ModulePINVOKE.CVdcpDeviceMessage_GetDataString(swigCPtr);
    // A zero pointer yields null; otherwise the CString owns the returned native string.
    CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetData(int index) {
    // index goes to the native side unchanged, with no bounds check here.
    byte ret = ModulePINVOKE.CVdcpDeviceMessage_GetData(swigCPtr, index);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetData(int index, byte value) {
    // Like GetData, the index is not range-checked on the C# side; any error comes back through
    // the pending-exception check.
    ModulePINVOKE.CVdcpDeviceMessage_SetData(swigCPtr, index, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
