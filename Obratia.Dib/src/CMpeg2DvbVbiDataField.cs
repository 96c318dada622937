/*
 * Wraps a native VBI data field, exposing its data identifier, its data units, a stuffing-unit
 * helper and helpers for teletext packets. Read parses the field from a CByteArray. Write
 * serializes it and returns a new byte array through an out parameter, using a temporary unmanaged
 * pointer slot. As with the other wrappers, an owned native object is deleted once and the pointer
 * is then zeroed. Every forwarded call rethrows any pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Obratia.Dib {
public class CMpeg2DvbVbiDataField : CObject, IDisposable {
  /// <summary>
  /// Pointer to the native field. HandleRef keeps this wrapper reachable during each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native field; disposal clears it so the delete runs at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps the pointer as given. With cMemoryOwn true, disposing this wrapper deletes the native
  /// field.
  /// </summary>
  public CMpeg2DvbVbiDataField(IntPtr cPtr, bool cMemoryOwn) : base() {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbVbiDataField obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMpeg2DvbVbiDataField() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under the lock, the flag is cleared before the delete and the pointer is zeroed afterwards, so
  /// repeat calls and a later finalizer run do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbVbiDataField(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    HandleRef ret = new HandleRef(this, ModulePINVOKE.CMpeg2DvbVbiDataField_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    return ret;
  }

  public static void AutoUpcast(ref CMpeg2DvbVbiDataField dibObject) {
  }

  /// <summary>
  /// A null input returns null. Otherwise the source is acquired and a new owning wrapper is built
  /// over its interface pointer.
  /// </summary>
  public static CMpeg2DvbVbiDataField Upcast(CObject dibObject) {
    if (dibObject == null) { return null; }
    dibObject.Acquire();
    CMpeg2DvbVbiDataField retValue = new CMpeg2DvbVbiDataField(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retValue);
    return retValue;
  }

  public object DebugProperties {  
    get { return Module.DebugProperties.Create(this); }
  }



  /// <summary>
  /// Creates and owns a native field, passing data_identifier to the native constructor unchanged.
  /// </summary>
  public CMpeg2DvbVbiDataField(byte data_identifier) : this(ModulePINVOKE.new_CMpeg2DvbVbiDataField__SWIG_0(data_identifier), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public CMpeg2DvbVbiDataField() : this(ModulePINVOKE.new_CMpeg2DvbVbiDataField__SWIG_1(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetDataIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataField_GetDataIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The outcome is reported as an owned Result, and any pending native exception is still thrown.
  /// </summary>
  public Result SetDataIdentifier(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataField_SetDataIdentifier(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enumerator wrapper does not own its pointer, so disposing it leaves the native enumerator
  /// in place. Null means the native call gave no pointer.
  /// </summary>
  public SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t GetDataUnits() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbVbiDataField_GetDataUnits(swigCPtr);
    SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CEnumeratorT_Obratia__Dib__CMpeg2DvbVbiDataUnit_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null unit is passed as a zero pointer by getCPtr.
  /// </summary>
  public Result AddDataUnit(CMpeg2DvbVbiDataUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataField_AddDataUnit(swigCPtr, CMpeg2DvbVbiDataUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddStuffingUnit() {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataField_AddStuffingUnit(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// packets wraps a pointer to a pointer, so the native call can set which list it refers to; the
  /// caller must supply that slot.
  /// </summary>
  public Result GetTeletextPackets(SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t packets) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataField_GetTeletextPackets(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CListT_Obratia__Dib__CTeletextPacket_t.getCPtr(packets)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddTeletextPacket(SWIGTYPE_p_Obratia__Dib__CTeletextPacket packet) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataField_AddTeletextPacket(swigCPtr, SWIGTYPE_p_Obratia__Dib__CTeletextPacket.getCPtr(packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The length is computed by the native object and returned as a ushort.
  /// </summary>
  public ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2DvbVbiDataField_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataField_Read(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates an 8-byte unmanaged slot, which is large enough for a pointer in both 32-bit and
  /// 64-bit processes.
  /// </summary>
  public Result Write(out CByteArray buffer) {
    IntPtr bufferPtr = Marshal.AllocHGlobal(8);
    HandleRef buffer1 = new HandleRef(bufferPtr, bufferPtr);
    // Zeroes the slot, so if the native call writes nothing the result is a null buffer instead of
    // whatever the memory held.
    Marshal.WriteIntPtr(bufferPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataField_Write(swigCPtr, buffer1), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The slot must be read before FreeHGlobal, because reading it afterwards would touch memory
      // that has already been released.
      IntPtr cPtr = Marshal.ReadIntPtr(bufferPtr);
      Marshal.FreeHGlobal(bufferPtr);
      if (cPtr == IntPtr.Zero) 
        buffer = null;
      else {
        // The new array wrapper owns its pointer, so disposing it deletes the native buffer.
        buffer = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }    
    }
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvbVbiDataField_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvbVbiDataField_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2DvbVbiDataField_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbVbiDataField_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpeg2DvbVbiDataField_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvbVbiDataField_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvbVbiDataField_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both values are read once from the native library when the class is initialised; compare them
  /// with GetDataIdentifier.
  /// </summary>
  public readonly static byte EN_300_472 = ModulePINVOKE.CMpeg2DvbVbiDataField_EN_300_472_get();
  public readonly static byte EN_301_755 = ModulePINVOKE.CMpeg2DvbVbiDataField_EN_301_755_get();
}
}
