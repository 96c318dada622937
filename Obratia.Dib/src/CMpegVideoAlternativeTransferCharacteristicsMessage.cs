/*
 * Wraps a native message object that holds a single byte value and exposes it to managed code. The
 * native pointer is kept in a HandleRef, and every operation after construction goes through
 * ModulePINVOKE. Read and Write pass another message's native pointer across and wrap the returned
 * native pointer as an owned Result. After each native call, an exception left pending on the
 * native side is rethrown here. Disposal deletes the native object only when this wrapper owns it.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegVideoAlternativeTransferCharacteristicsMessage : CObject, IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper stays reachable while a native call
  /// is using it. It is reset to a zero pointer once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper must delete the native object. It is cleared before the delete, so a
  /// repeated Dispose cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. Pass false for cMemoryOwn when the native object must
  /// outlive this wrapper.
  /// </summary>
  public CMpegVideoAlternativeTransferCharacteristicsMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegVideoAlternativeTransferCharacteristicsMessage obj) {
    // Maps a null wrapper to a zero pointer, so the native side receives null instead of this call
    // throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegVideoAlternativeTransferCharacteristicsMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both Dispose and the finalizer reach this method. The lock serialises them, and once the
  /// handle is zeroed any later call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoAlternativeTransferCharacteristicsMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Passes the raw handle rather than the HandleRef. The returned interface pointer is wrapped
    // with this object as its keeper.
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper. A failure reported by native construction
  /// is thrown only after the pointer has been stored.
  /// </summary>
  public CMpegVideoAlternativeTransferCharacteristicsMessage() : this(ModulePINVOKE.new_CMpegVideoAlternativeTransferCharacteristicsMessage(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransferCharacteristics(byte transferCharacteristics) {
    ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_SetTransferCharacteristics(swigCPtr, transferCharacteristics);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Read(CMpegVideoSeiMessage message) {
    // The Result owns the returned native pointer. A null message reaches the native side as a
    // zero pointer through getCPtr.
    Result ret = new Result(ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_Read(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpegVideoSeiMessage message) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_Write(swigCPtr, CMpegVideoSeiMessage.getCPtr(message)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides Object.GetHashCode instead of overriding it. Hash-based collections and
  /// calls through an object reference still use the default hash, not this native one.
  /// </summary>
  new public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  new public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_ToString(swigCPtr);
    // A zero pointer yields null; otherwise the wrapper owns the returned string. The result is
    // passed by reference so CString.AutoUpcast can replace it.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native side only. Neither Acquire nor Release changes swigCMemOwn or the
  /// stored handle.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoAlternativeTransferCharacteristicsMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
