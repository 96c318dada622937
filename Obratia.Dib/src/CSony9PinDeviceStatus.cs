/*
 * Wraps one native device-status object in a managed class and forwards each query and setter to a
 * matching ModulePINVOKE entry point. After each native call the method checks for an exception
 * the native side left pending and rethrows it. Instances come from Create, which builds one from
 * a 9-pin device message, from Upcast of another CObject, or from the raw-pointer constructor. The
 * ownership flag passed at construction decides whether Dispose or the finalizer deletes the
 * native object. Reference counting through Acquire, Release and GetReferences is handled on the
 * native side, and Upcast relies on it before taking ownership.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// This class models the device status of a 9-pin Sony protocol gateway.
/// The constructor that accepts a 9-pin Sony protocol DeviceMessage produces
/// an instance for a session gateway, i.e., the generic 9-pin Sony device.
/// The constructor that accepts a DeviceProperty produces an
/// instance for the concrete device.
/// The concrete device status instance is constructed as either a live video
/// VTR or a video file item based on the type parameter.  The concrete device
/// instance is a singleton object -- only one instance of it for the
/// same type (live or file) can be created per device.
/// </summary>
public class CSony9PinDeviceStatus : CObject, IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef so this wrapper stays reachable while a native call uses
  /// it. It is reset to a zero handle on Dispose, so a second Dispose does nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete call, so
  /// the delete runs at most once even if Dispose is reached twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The pointer is not checked. A zero pointer gives a wrapper whose Dispose does nothing and
  /// whose native calls receive a zero handle.
  /// </summary>
  public CSony9PinDeviceStatus(IntPtr cPtr, bool cMemoryOwn) : base() {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CSony9PinDeviceStatus obj) {
    // Null maps to a zero handle, so callers can pass a null wrapper straight into a native call
    // without a separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose() was never called, because Dispose() suppresses finalization; it
  /// passes false because managed objects may already be finalized here.
  /// </summary>
  ~CSony9PinDeviceStatus() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serializes an explicit Dispose against the finalizer thread, so both cannot delete
    // the same pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Only an owning wrapper deletes; a non-owning wrapper just forgets the pointer and
          // leaves the native object to its real owner.
          ModulePINVOKE.delete_CSony9PinDeviceStatus(swigCPtr);
        }
        // The handle is zeroed in both the owning and non-owning cases, so any later native call
        // through this wrapper passes a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject member hidden from the editor. It returns the native CObject view of this
  /// object, which other classes' Upcast methods wrap.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CSony9PinDeviceStatus_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty body, so the calls from Create and Upcast leave the reference unchanged.
  /// </summary>
  public static void AutoUpcast(ref CSony9PinDeviceStatus dibObject) {
  }

  /// <summary>
  /// Null input gives null. No type check is made: the CObject interface pointer is wrapped as this
  /// class whatever the source really is.
  /// </summary>
  public static CSony9PinDeviceStatus Upcast(CObject dibObject) {
    if(dibObject == null) return null;
    // Acquire comes before wrapping because the new wrapper owns its handle and hands it to the
    // delete entry point on Dispose. The source object keeps its own reference.
    dibObject.Acquire();
    CSony9PinDeviceStatus cDerived = new CSony9PinDeviceStatus(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref cDerived);
    return cDerived;
  }



      /// <summary>
      /// A simple key/value property mechanism for dynamic debugging information.
      /// </summary>
      public object DebugProperties { get { return global::Obratia.Dib.Module.DebugProperties.Create (this); } }


  /// <summary>
  /// This class models the device status of a 9-pin Sony protocol gateway.
  /// The constructor that accepts a 9-pin Sony protocol DeviceMessage produces
  /// an instance for a session gateway, i.e., the generic 9-pin Sony device.
  /// The constructor that accepts a DeviceProperty produces an
  /// instance for the concrete device.
  /// The concrete device status instance is constructed as either a live video
  /// VTR or a video file item based on the type parameter.  The concrete device
  /// instance is a singleton object -- only one instance of it for the
  /// same type (live or file) can be created per device.
  /// </summary>
  public static CSony9PinDeviceStatus Create(CSony9PinDeviceMessage response) {
    // A null response reaches the native side as a zero handle through getCPtr.
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceStatus_Create(CSony9PinDeviceMessage.getCPtr(response));
    // A zero native result gives null instead of a wrapper around nothing. A non-zero result is
    // owned by the returned wrapper.
    CSony9PinDeviceStatus ret = (cPtr == IntPtr.Zero) ? null : new CSony9PinDeviceStatus(cPtr, true);
    AutoUpcast(ref ret);
    // The pending-exception check comes after wrapping. If it throws, the new wrapper is dropped
    // and its finalizer deletes the native object.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the encapsulated device status bytes.
  /// GetLength() returns the length of the encapsulated bytes.
  /// </summary>
  /// <returns>A CByteArray of the encapsulated device status bytes.</returns>
  public CByteArray GetDeviceMessage() {
    // The returned CByteArray owns its native copy, or is null when the native side returns a zero
    // pointer. GetLength is a separate native call and does not touch this array.
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceStatus_GetDeviceMessage(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CSony9PinDeviceStatus_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each getter here and below is one native read on the same object. The Set methods write flags
  /// on that object; results from Create depend on the device message it was built from.
  /// </summary>
  public bool Local() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Local(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters return nothing. A native failure surfaces only through the pending-exception check,
  /// which throws after the call.
  /// </summary>
  public void SetLocal(bool isLocal) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetLocal(swigCPtr, isLocal);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HardwareError() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_HardwareError(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool TapeOut() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_TapeOut(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTapeOut(bool tapeOut) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetTapeOut(swigCPtr, tapeOut);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Play() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Play(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPlay(bool value) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetPlay(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Record() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Record(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FastForwarding() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_FastForwarding(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FastForward and FastForwarding call separate native entry points and are not aliases of each
  /// other. The same holds for Rewind and Rewinding, Eject and Ejecting, Jog and Jogging, Shuttle
  /// and Shuttling, and Stop and Stopped.
  /// </summary>
  public bool FastForward() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_FastForward(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Rewind() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Rewind(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Rewinding() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Rewinding(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Eject() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Eject(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Ejecting() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Ejecting(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Stop() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Stop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetStop has its own native entry point. The code here does not show which of Stop or Stopped
  /// reflects the new value.
  /// </summary>
  public void SetStop(bool stopped) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetStop(swigCPtr, stopped);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Stopped() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Stopped(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Standby() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Standby(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Cued() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Cued(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCued(bool cued) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetCued(swigCPtr, cued);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Still() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Still(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Reverse() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Reverse(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Variable() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Variable(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Jog() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Jog(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Jogging() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Jogging(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Shuttle() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Shuttle(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Shuttling() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Shuttling(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Cueing() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Cueing(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCueing(bool cueing) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetCueing(swigCPtr, cueing);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SetRewinding and SetFastForwarding use the names of the -ing getters, not of Rewind or
  /// FastForward.
  /// </summary>
  public void SetRewinding(bool rewinding) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetRewinding(swigCPtr, rewinding);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFastForwarding(bool fastForwarding) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetFastForwarding(swigCPtr, fastForwarding);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Preroll() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Preroll(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Preview() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Preview(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AutoEdit() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_AutoEdit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Review() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_Review(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool EditMode() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_EditMode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RecordInhibit() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_RecordInhibit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SystemAlarm() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_SystemAlarm(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ServoAlarm() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_ServoAlarm(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ServoLock() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_ServoLock(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// SetServoLock is the only setter among the alarm and servo flags; SystemAlarm, ServoAlarm and
  /// the tape-end flags are read-only here.
  /// </summary>
  public void SetServoLock(bool servoLocked) {
    ModulePINVOKE.CSony9PinDeviceStatus_SetServoLock(swigCPtr, servoLocked);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool EndOfTape() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_EndOfTape(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool NearEndOfTape() {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_NearEndOfTape(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type id as an unsigned integer, for comparison with the static Type values
  /// other wrapper classes expose.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CSony9PinDeviceStatus_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The comparison is done on the native side. This wrapper adds no logic of its own.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CSony9PinDeviceStatus_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CSony9PinDeviceStatus_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned CString owns its native string, or is null when the native side returns a zero
  /// pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CSony9PinDeviceStatus_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native reference count that Upcast depends on. GetReferences
  /// reads that count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CSony9PinDeviceStatus_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CSony9PinDeviceStatus_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CSony9PinDeviceStatus_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
