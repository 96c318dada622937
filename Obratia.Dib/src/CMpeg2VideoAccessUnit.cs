/*
 * Wraps a native MPEG-2 video access unit behind a managed class whose calls all go through
 * ModulePINVOKE using the stored native pointer. After each native call, any exception the native
 * layer recorded in ModulePINVOKE.SWIGPendingException is rethrown before a value is returned.
 * Native pointers coming back are wrapped as CMpeg2VideoCodingUnit, CString, Result or list
 * objects, and each wrapper's ownership flag decides whether disposing it deletes the native
 * object. The wrapper deletes its own native object at most once, from Dispose or the finalizer,
 * and only when it owns it.
 */
namespace Obratia.Dib {
  using Obratia;
using System;
using System.Runtime.InteropServices;

public class CMpeg2VideoAccessUnit : CObject, IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable while a native
  /// call uses the pointer. It becomes zero after disposal, and later calls then pass a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes the raw pointer as given; passing true makes this wrapper responsible for deleting it.
  /// </summary>
  public CMpeg2VideoAccessUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2VideoAccessUnit obj) {
    // A null wrapper becomes a zero handle, so null arguments reach native code as null pointers.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2VideoAccessUnit() {
    // Passes false, but Dispose(bool) ignores the flag and does the same work either way.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so concurrent Dispose calls cannot both see a live handle. The handle is
  /// zeroed even when the object is not owned, so the wrapper never touches it again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoAccessUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks native code for the pointer to use through the CObject interface; the HandleRef names
    // this wrapper so it stays alive during use.
    return new HandleRef(this, ModulePINVOKE.CMpeg2VideoAccessUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2VideoAccessUnit dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it wraps dibObject's interface pointer in a new owning
  /// wrapper, after calling Acquire on dibObject first.
  /// </summary>
  public static CMpeg2VideoAccessUnit Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    // The new wrapper is created with ownership true, so disposing it calls
    // delete_CMpeg2VideoAccessUnit on this pointer while dibObject keeps its own wrapper.
    CMpeg2VideoAccessUnit dibConcreteObject = new CMpeg2VideoAccessUnit(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref dibConcreteObject);
    return dibConcreteObject;
  }

  /// <summary>
  /// Each read builds a new object from Module.DebugProperties.Create; nothing is cached.
  /// </summary>
  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// The native object is created before the pending-exception check, so a throw here leaves an
  /// owning wrapper for the finalizer to delete.
  /// </summary>
  public CMpeg2VideoAccessUnit() : this(ModulePINVOKE.new_CMpeg2VideoAccessUnit__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds from an MPEG-1 access unit pointer; a null argument is passed as a zero pointer through
  /// getCPtr.
  /// </summary>
  public CMpeg2VideoAccessUnit(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit access_unit) : this(ModulePINVOKE.new_CMpeg2VideoAccessUnit__SWIG_1(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoAccessUnit.getCPtr(access_unit)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsMpeg1() {
    bool ret = ModulePINVOKE.CMpeg2VideoAccessUnit_IsMpeg1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2VideoAccessUnit_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2VideoCodingUnit GetCodingUnit(byte type) {
    // A zero pointer becomes null and is never wrapped.
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoAccessUnit_GetCodingUnit(swigCPtr, type);
    // If an exception is pending, this owning wrapper is dropped without being returned and is
    // cleaned up by its finalizer.
    CMpeg2VideoCodingUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2VideoCodingUnit(cPtr, true);
    CMpeg2VideoCodingUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t GetCodingUnits() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoAccessUnit_GetCodingUnits(swigCPtr);
    // Unlike the coding-unit getters, this list wrapper is created with ownership false, so
    // disposing it never deletes the native list.
    SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t(cPtr, false);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CMpeg2VideoCodingUnit GetExtension(byte identifier) {
    // Same null handling and ownership as GetCodingUnit, with the byte passed as an identifier to
    // a different native entry point.
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoAccessUnit_GetExtension(swigCPtr, identifier);
    CMpeg2VideoCodingUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpeg2VideoCodingUnit(cPtr, true);
    CMpeg2VideoCodingUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsCodingUnit(byte type) {
    bool ret = ModulePINVOKE.CMpeg2VideoAccessUnit_ContainsCodingUnit(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ResetCodingUnits() {
    ModulePINVOKE.CMpeg2VideoAccessUnit_ResetCodingUnits(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveNextCodingUnit() {
    bool ret = ModulePINVOKE.CMpeg2VideoAccessUnit_MoveNextCodingUnit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetCurrentCodingUnit(out CMpeg2VideoCodingUnit unit) {
    // Allocates native scratch memory for one pointer that the native call may fill. Eight bytes
    // covers a pointer on both 32-bit and 64-bit processes.
    IntPtr unitPtr = Marshal.AllocHGlobal(8);
    HandleRef unitRef =  new HandleRef(unitPtr, unitPtr);
    // Zeroes the slot first, so if native code writes nothing, the read below gives zero and unit
    // becomes null.
    Marshal.WriteIntPtr(unitPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_GetCurrentCodingUnit(swigCPtr, unitRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The pointer is read before FreeHGlobal, because the slot is invalid afterwards.
      IntPtr unitInternalPtr = Marshal.ReadIntPtr(unitPtr);
      Marshal.FreeHGlobal(unitPtr);
      if (unitInternalPtr == IntPtr.Zero) {
        unit = null;
      } else {
        // The returned coding unit is owned by the new wrapper, so disposing it deletes that
        // native unit.
        unit = new CMpeg2VideoCodingUnit(unitInternalPtr, true);
        CMpeg2VideoCodingUnit.AutoUpcast(ref unit);
      }
    }
    
  }

  public void ClearCodingUnits() {
    ModulePINVOKE.CMpeg2VideoAccessUnit_ClearCodingUnits(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result AddCodingUnit(CMpeg2VideoCodingUnit item) {
    // A null item is passed to native code as a zero pointer; the result is wrapped in an owning
    // Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_AddCodingUnit(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddCodingUnits(SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t list) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_AddCodingUnits(swigCPtr, SWIGTYPE_p_Obratia__Dib__CListT_Obratia__Dib__CMpeg2VideoCodingUnit_t.getCPtr(list)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result InsertCodingUnit(int index, CMpeg2VideoCodingUnit item) {
    // The index goes to native code unchanged; checking its range is left to the native side.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_InsertCodingUnit(swigCPtr, index, CMpeg2VideoCodingUnit.getCPtr(item)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetBitRate(out uint bit_rate) {
    // The out value is written directly by the P/Invoke marshaller; check the Result before
    // trusting it.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_GetBitRate(swigCPtr, out bit_rate), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetVbvBufferSize(out uint vbv_buffer_size) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_GetVbvBufferSize(swigCPtr, out vbv_buffer_size), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2VideoAccessUnit_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(int length, IntPtr data, bool skipSlices) {
    // Reads into raw native memory at data. The caller must make sure at least length bytes are
    // writable there.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_0(swigCPtr, length, data, skipSlices), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(int length, IntPtr data) {
    // Calls its own native entry point rather than passing a skipSlices value, so the default
    // comes from the native side. The same holds for the other Read overloads without skipSlices.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_1(swigCPtr, length, data), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer, int length, bool skipSlices) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer), length, skipSlices), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_3(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length, bool skipSlices) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_4(swigCPtr, CStream.getCPtr(stream), length, skipSlices), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_5(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CMemoryStream stream, bool skipSlices) {
    // Takes no length; how much is read is decided natively from the memory stream.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_6(swigCPtr, CMemoryStream.getCPtr(stream), skipSlices), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CMemoryStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Read__SWIG_7(swigCPtr, CMemoryStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoAccessUnit_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoAccessUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoAccessUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual without override, so it hides object.GetHashCode. Calls made through an
  /// object reference still use the default hash, not the native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoAccessUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns CString and hides object.ToString. String formatting through an object reference does
  /// not reach this method.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoAccessUnit_ToString(swigCPtr);
    // Owning wrapper; a zero pointer gives null.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Changes only the native reference count. It does not change whether this wrapper deletes the
    // object on Dispose.
    ModulePINVOKE.CMpeg2VideoAccessUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    // Leaves the stored pointer in place, so the wrapper can still pass it to native code after
    // the count drops.
    ModulePINVOKE.CMpeg2VideoAccessUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoAccessUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
