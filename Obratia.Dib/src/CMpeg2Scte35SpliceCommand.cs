/*
 * Base wrapper for native splice commands. It holds a native pointer and exposes the command's
 * type, splice time, length, serialization and reference count. It implements the CObject
 * interface so other wrappers can be built from it. Each call passes the pointer to a
 * ModulePINVOKE entry point and rethrows any pending native exception. Disposal follows the
 * finalizer-plus-Dispose pattern and deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CMpeg2Scte35SpliceCommand : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, so subclasses share one ownership flag with this class.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg2Scte35SpliceCommand(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2Scte35SpliceCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but the native delete still runs if the wrapper owns the object.
  /// </summary>
  ~CMpeg2Scte35SpliceCommand() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer no longer needs to run.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Once the handle is zero, repeated calls do nothing. The lock keeps the finalizer and an
  /// explicit Dispose from running this block at the same time.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2Scte35SpliceCommand(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit interface member hidden from editors. It converts this object's pointer into its
  /// CObject interface pointer, which the Upcast methods wrap with ownership.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2Scte35SpliceCommand_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Command type bytes read once from native code at class initialization, to compare with
  /// GetCommandType.
  /// </summary>
  public static readonly byte SpliceNull = ModulePINVOKE.CMpeg2Scte35SpliceCommand_SpliceNull_get();
  public static readonly byte SpliceSchedule = ModulePINVOKE.CMpeg2Scte35SpliceCommand_SpliceSchedule_get();
  public static readonly byte SpliceInsert = ModulePINVOKE.CMpeg2Scte35SpliceCommand_SpliceInsert_get();
  public static readonly byte TimeSignal = ModulePINVOKE.CMpeg2Scte35SpliceCommand_TimeSignal_get();
  public static readonly byte BandwidthReservation = ModulePINVOKE.CMpeg2Scte35SpliceCommand_BandwidthReservation_get();
  public static readonly byte PrivateCommand = ModulePINVOKE.CMpeg2Scte35SpliceCommand_PrivateCommand_get();

  public static void AutoUpcast(ref CMpeg2Scte35SpliceCommand dibObject)
  {
  }

  /// <summary>
  /// As in the other wrappers, null gives null. Acquire is called before wrapping with ownership
  /// set to true, so the new object holds its own claim.
  /// </summary>
  public new static CMpeg2Scte35SpliceCommand Upcast(CObject dibObject)
  {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMpeg2Scte35SpliceCommand result = new CMpeg2Scte35SpliceCommand(dibObject.GetInterfaceCPtr().Handle, true);
    CMpeg2Scte35SpliceCommand.AutoUpcast(ref result);
    return result;
  }

  public object DebugProperties { 
    get { 
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  public virtual byte GetCommandType() {
    byte ret = ModulePINVOKE.CMpeg2Scte35SpliceCommand_GetCommandType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetSpliceTime() {
    long ret = ModulePINVOKE.CMpeg2Scte35SpliceCommand_GetSpliceTime(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a Result, so the caller learns whether the native side accepted the time.
  /// </summary>
  public virtual Result SetSpliceTime(long value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceCommand_SetSpliceTime(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes an offset rather than a new time and returns the outcome as a Result.
  /// </summary>
  public virtual Result AdjustSpliceTime(long offset) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceCommand_AdjustSpliceTime(swigCPtr, offset), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2Scte35SpliceCommand_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// splice_command_length is passed to native code along with the reader for this command.
  /// </summary>
  public virtual Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader, ushort splice_command_length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceCommand_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader), splice_command_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceCommand_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result ToXml(SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand splice_command) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceCommand_ToXml(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CScte35SpliceCommand.getCPtr(splice_command)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2Scte35SpliceCommand_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides the CObject member of the same name; the value comes from native code.
  /// </summary>
  public new uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2Scte35SpliceCommand_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2Scte35SpliceCommand_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode. A call through an object
  /// reference uses the managed default instead of this native hash.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceCommand_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Likewise hides object.ToString and returns a CString, which is null when the native pointer is
  /// zero.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2Scte35SpliceCommand_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native Acquire call; Upcast calls it before handing out an owning wrapper. Release and
  /// GetReferences below call the matching native entry points.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2Scte35SpliceCommand_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2Scte35SpliceCommand_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2Scte35SpliceCommand_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
