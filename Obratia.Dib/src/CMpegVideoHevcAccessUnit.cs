/*
 * Wraps a native HEVC access unit that holds CMpegHevcNalUnit objects, which can be queried by
 * type, replaced, cleared and appended to. The access unit is serialized to and from buffers and
 * streams. Every member forwards to a ModulePINVOKE entry point with the stored pointer and
 * rethrows a pending native exception afterwards. GetLength, Read and Write come both without a
 * length_size argument and with one, and the byte-stream forms take a CByteArray, CStream or
 * CMemoryStream. Disposal deletes an owned native object once, under a lock, then zeroes the
 * handle.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegVideoHevcAccessUnit : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer; after disposal it is a zero handle, and any later call passes that zero handle
  /// to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag, cleared before the native delete so a repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpegVideoHevcAccessUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, which lets the copy constructor and the list methods pass a null
  /// argument through to native code.
  /// </summary>
  public static HandleRef getCPtr(CMpegVideoHevcAccessUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegVideoHevcAccessUnit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Called from both Dispose() and the finalizer; the lock serializes concurrent calls, and after
  /// the first call the zero handle makes the rest do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoHevcAccessUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden explicit CObject member; it wraps the native interface pointer with this object as the
  /// keep-alive reference.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegVideoHevcAccessUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// New owned native access unit; a pending native exception is thrown after the pointer is
  /// already stored, leaving the native object to the finalizer.
  /// </summary>
  public CMpegVideoHevcAccessUnit() : this(ModulePINVOKE.new_CMpegVideoHevcAccessUnit__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the source pointer, or a zero pointer for a null source, to a native constructor, and
  /// the object it returns is owned by this wrapper.
  /// </summary>
  public CMpegVideoHevcAccessUnit(CMpegVideoHevcAccessUnit that) : this(ModulePINVOKE.new_CMpegVideoHevcAccessUnit__SWIG_1(CMpegVideoHevcAccessUnit.getCPtr(that)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetNalUnitLengthSize() {
    int ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetNalUnitLengthSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is not checked here; any rejection comes back in the owned Result.
  /// </summary>
  public Result SetNalUnitLengthSize(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_SetNalUnitLengthSize(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned enumerator, or null if native code gives a zero pointer.
  /// </summary>
  public CMpegHevcNalUnitEnumerator GetNalUnits() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetNalUnits__SWIG_0(swigCPtr);
    CMpegHevcNalUnitEnumerator ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcNalUnitEnumerator(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the list's pointer, with a null list sent as a zero pointer. Unlike AddNalUnits,
  /// it returns no status.
  /// </summary>
  public void SetNalUnits(CMpegHevcNalUnitList nal_units) {
    ModulePINVOKE.CMpegVideoHevcAccessUnit_SetNalUnits(swigCPtr, CMpegHevcNalUnitList.getCPtr(nal_units));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsNalUnit(byte type) {
    bool ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_ContainsNalUnit(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer gives null; otherwise the unit of the given type comes back as an owned
  /// wrapper, which is then passed to AutoUpcast.
  /// </summary>
  public CMpegHevcNalUnit GetNalUnit(byte type) {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetNalUnit(swigCPtr, type);
    CMpegHevcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcNalUnit(cPtr, true);
    CMpegHevcNalUnit.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null on a zero native pointer; the next overload returns the list through an out
  /// parameter and also gives a status.
  /// </summary>
  public CMpegHevcNalUnitList GetNalUnits(byte type) {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetNalUnits__SWIG_1(swigCPtr, type);
    CMpegHevcNalUnitList ret = (cPtr == IntPtr.Zero) ? null : new CMpegHevcNalUnitList(cPtr, true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An 8-byte unmanaged slot, wide enough for a pointer in 32- and 64-bit processes, receives the
  /// native list pointer. It is zeroed first so an untouched slot reads as null. The finally block
  /// frees the slot and assigns nal_units even when a pending exception is thrown.
  /// </summary>
  public Result GetNalUnits(byte type, out CMpegHevcNalUnitList nal_units) {
    IntPtr nal_unitsOutPtr = Marshal.AllocHGlobal(8);
    HandleRef nal_unitsOutPtrRef = new HandleRef(nal_unitsOutPtr, nal_unitsOutPtr);
    Marshal.WriteIntPtr(nal_unitsOutPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_GetNalUnits__SWIG_2(swigCPtr, type, nal_unitsOutPtrRef), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr nal_unitsResPtr = Marshal.ReadIntPtr(nal_unitsOutPtr);
      Marshal.FreeHGlobal(nal_unitsOutPtr);
      // A list returned by native code becomes an owned wrapper; when no list is returned,
      // nal_units is null.
      nal_units = (nal_unitsResPtr == IntPtr.Zero) ? null : new CMpegHevcNalUnitList(nal_unitsResPtr, true);
    }
  }

  public void ClearNalUnits() {
    ModulePINVOKE.CMpegVideoHevcAccessUnit_ClearNalUnits__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClearNalUnits(byte type) {
    ModulePINVOKE.CMpegVideoHevcAccessUnit_ClearNalUnits__SWIG_1(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds a single unit, or a whole list in AddNalUnits below; both wrap the status in an owned
  /// Result and send null arguments as zero pointers.
  /// </summary>
  public Result AddNalUnit(CMpegHevcNalUnit nal_unit) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_AddNalUnit(swigCPtr, CMpegHevcNalUnit.getCPtr(nal_unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result AddNalUnits(CMpegHevcNalUnitList nal_units) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_AddNalUnits(swigCPtr, CMpegHevcNalUnitList.getCPtr(nal_units)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ContainsVideoCodingLayer() {
    bool ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_ContainsVideoCodingLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLength() and GetLength(length_size) call different native entry points, and only the second
  /// passes a size.
  /// </summary>
  public long GetPosition() {
    long ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetLength__SWIG_0(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The buffer and its length go to native code unchanged; the overload with length_size passes
  /// that size first and the buffer length last.
  /// </summary>
  public Result Read(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength(int length_size) {
    int ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetLength__SWIG_1(swigCPtr, length_size);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(int length_size, CByteArray buffer, int buffer_length) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_Read__SWIG_1(swigCPtr, length_size, CByteArray.getCPtr(buffer), buffer_length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(int length_size, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_Write__SWIG_1(swigCPtr, length_size, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Byte-stream serialization uses its own native entry points, separate from the length_size
  /// forms above.
  /// </summary>
  public int GetByteStreamLength() {
    int ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetByteStreamLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadByteStream(CByteArray buffer, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_ReadByteStream__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# picks among the CByteArray, CStream and CMemoryStream overloads by the argument's
  /// compile-time type, so a value declared as CMemoryStream uses the memory-stream entry point.
  /// </summary>
  public Result ReadByteStream(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_ReadByteStream__SWIG_1(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result ReadByteStream(CMemoryStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_ReadByteStream__SWIG_2(swigCPtr, CMemoryStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteByteStream(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_WriteByteStream__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteByteStream(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoHevcAccessUnit_WriteByteStream__SWIG_1(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer gives null; otherwise the caller gets an owned CString.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoHevcAccessUnit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences call native code on the current pointer without touching
  /// swigCMemOwn; GetReferences returns the native result as an int.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegVideoHevcAccessUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoHevcAccessUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoHevcAccessUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
