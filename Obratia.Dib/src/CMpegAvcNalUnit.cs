/*
 * Wraps a native AVC NAL unit. It reads units from a memory stream in byte-stream form, exposes
 * header fields such as unit type and reference indicator, and gets or sets the unit's buffer,
 * payload, position and zero counts. Every call forwards swigCPtr to the native side and then
 * rethrows any exception that the native call recorded. Methods that return new native objects
 * wrap them with ownership, so the caller should Dispose them. The out-parameter forms pass a
 * zeroed pointer slot in unmanaged memory and wrap whatever pointer the native side wrote there.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class CMpegAvcNalUnit : CObject, IDisposable {
  /// <summary>
  /// Handle to the native unit. It becomes a zero handle after Dispose, and any later call then
  /// passes a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose. It is protected so that
  /// subclasses can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;
  
  public CMpegAvcNalUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegAvcNalUnit obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Finalizer path: releases the native object if Dispose was never called.
  /// </summary>
  ~CMpegAvcNalUnit() {
    Dispose(false);
  }

  /// <summary>
  /// Finalization is suppressed because the native object has already been released.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock, together with clearing the flag before the delete, makes a second Dispose (or the
  /// finalizer after an explicit Dispose) skip the delete. The handle is then zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcNalUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Explicit CObject implementation, hidden from editor completion. It passes the raw handle to
  /// get the pointer the native side uses for its CObject interface, which Upcast wraps.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcNalUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so the reference passed in is left as it is.
  /// </summary>
  public static void AutoUpcast(ref CMpegAvcNalUnit dibObject) {
  }

  /// <summary>
  /// Returns null for null input. Otherwise it calls Acquire on the source, then wraps the source's
  /// interface pointer in a new owning CMpegAvcNalUnit, which deletes that pointer on its own
  /// Dispose, apart from the source wrapper.
  /// </summary>
  public new static CMpegAvcNalUnit Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpegAvcNalUnit retObject = new CMpegAvcNalUnit(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref retObject);
    return retObject;
  }

  public object DebugProperties {
    get {
      return Obratia.Dib.Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// The static value is wrapped without ownership, so disposing it deletes no native memory. It is
  /// null when the native side returns a zero pointer.
  /// </summary>
  public static SWIGTYPE_p_p_char UnitType {
    get {
      IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnit_UnitType_get();
      SWIGTYPE_p_p_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_p_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Reads the next NAL unit from the memory stream in byte-stream form. Returns null when the
  /// native side yields no unit, or else an owning wrapper; final is passed through unchanged.
  /// </summary>
  public static CMpegAvcNalUnit ReadByteStream(CMemoryStream stream, bool final) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnit_ReadByteStream__SWIG_0(CMemoryStream.getCPtr(stream), final);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above, with length also passed to the native reader.
  /// </summary>
  public static CMpegAvcNalUnit ReadByteStream(CMemoryStream stream, int length, bool final) {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnit_ReadByteStream__SWIG_1(CMemoryStream.getCPtr(stream), length, final);
    CMpegAvcNalUnit ret = (cPtr == IntPtr.Zero) ? null : new CMpegAvcNalUnit(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Result-returning form. The 8-byte slot is wide enough for one pointer in both 32-bit and
  /// 64-bit processes, and it is zeroed so that unit ends up null when the native side writes
  /// nothing.
  /// </summary>
  public static Result ReadByteStream(CMemoryStream stream, bool final, out CMpegAvcNalUnit unit) {
    IntPtr swig_ptrTounit = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTounit_h = new HandleRef(swig_ptrTounit, swig_ptrTounit);
    Marshal.WriteIntPtr(swig_ptrTounit, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_ReadByteStream__SWIG_2(CMemoryStream.getCPtr(stream), final, swig_ptrTounit_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Runs even when the pending exception is thrown, so the slot is always freed and unit is
      // always assigned. A pointer written before a failure is still wrapped with ownership.
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTounit);
      Marshal.FreeHGlobal(swig_ptrTounit);
      if (cPtr == IntPtr.Zero) {
        unit = null;
      }
      else {
        unit = new CMpegAvcNalUnit(cPtr, true);
      }
    }
  }

  /// <summary>
  /// Same slot handling as the overload above, with length passed through to the native call.
  /// </summary>
  public static Result ReadByteStream(CMemoryStream stream, int length, bool final, out CMpegAvcNalUnit unit) {
    IntPtr swig_ptrTounit = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTounit_h = new HandleRef(swig_ptrTounit, swig_ptrTounit);
    Marshal.WriteIntPtr(swig_ptrTounit, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_ReadByteStream__SWIG_3(CMemoryStream.getCPtr(stream), length, final, swig_ptrTounit_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTounit);
      Marshal.FreeHGlobal(swig_ptrTounit);
      if (cPtr == IntPtr.Zero) {
        unit = null;
      }
      else {
        unit = new CMpegAvcNalUnit(cPtr, true);
      }
    }
  }

  /// <summary>
  /// Creates a new native unit, which this wrapper owns.
  /// </summary>
  public CMpegAvcNalUnit() : this(ModulePINVOKE.new_CMpegAvcNalUnit__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds a new unit from that, and this wrapper owns the copy.
  /// A null that is sent as a zero pointer by getCPtr.
  /// </summary>
  public CMpegAvcNalUnit(CMpegAvcNalUnit that) : this(ModulePINVOKE.new_CMpegAvcNalUnit__SWIG_1(CMpegAvcNalUnit.getCPtr(that)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Getters return the native value directly, while the paired setters return the native Result
  /// wrapped in a managed Result.
  /// </summary>
  public long GetPosition() {
    long ret = ModulePINVOKE.CMpegAvcNalUnit_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPosition(long value) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_SetPosition(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leading and trailing zero counts follow the same get/set pattern as the position.
  /// </summary>
  public int GetLeadingZeros() {
    int ret = ModulePINVOKE.CMpegAvcNalUnit_GetLeadingZeros(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLeadingZeros(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_SetLeadingZeros(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTrailingZeros() {
    int ret = ModulePINVOKE.CMpegAvcNalUnit_GetTrailingZeros(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTrailingZeros(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_SetTrailingZeros(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Header fields read from the native unit. The byte returned by GetUnitType can be compared with
  /// the static unit-type constants at the end of the class.
  /// </summary>
  public byte GetReferenceIndicator() {
    byte ret = ModulePINVOKE.CMpegAvcNalUnit_GetReferenceIndicator(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpegAvcNalUnit_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsVideoCodingLayer() {
    bool ret = ModulePINVOKE.CMpegAvcNalUnit_IsVideoCodingLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The decision is made natively from this unit together with the decoder configuration and
  /// access unit passed in. Null arguments reach the native side as zero pointers through getCPtr.
  /// </summary>
  public bool IsAccessUnitDelimiter(CMpeg4AvcDecoderConfiguration config, CMpegAvcAccessUnit access_unit) {
    bool ret = ModulePINVOKE.CMpegAvcNalUnit_IsAccessUnitDelimiter(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), CMpegAvcAccessUnit.getCPtr(access_unit));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLength and GetByteStreamLength are separate native queries, and neither value is computed
  /// here.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpegAvcNalUnit_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetByteStreamLength() {
    int ret = ModulePINVOKE.CMpegAvcNalUnit_GetByteStreamLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning CByteArray wrapper, or null on a zero pointer, so the caller should dispose
  /// it when done.
  /// </summary>
  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnit_GetBuffer(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw native pointer, with no wrapper and no ownership.
  /// </summary>
  public IntPtr GetData() {
    IntPtr ret = ModulePINVOKE.CMpegAvcNalUnit_GetData(swigCPtr);
    return ret;
  }

  /// <summary>
  /// There are three SetBuffer overloads: from a raw pointer and length, from a CByteArray with the
  /// prevention flag, or from a CByteArray alone. Each one forwards to its own native entry point.
  /// </summary>
  public Result SetBuffer(IntPtr data, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_SetBuffer__SWIG_0(swigCPtr, data, length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer, bool prevention) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_SetBuffer__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer), prevention), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_SetBuffer__SWIG_2(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same zeroed-slot pattern as ReadByteStream. The payload pointer is wrapped with
  /// ownership and passed through CByteArray.AutoUpcast.
  /// </summary>
  public Result GetPayload(out CByteArray buffer) {
    IntPtr swig_ptrTobuffer = Marshal.AllocHGlobal(8);
    HandleRef swig_ptrTobuffer_h = new HandleRef(swig_ptrTobuffer, swig_ptrTobuffer);
    Marshal.WriteIntPtr(swig_ptrTobuffer, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_GetPayload(swigCPtr, swig_ptrTobuffer_h), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr cPtr = Marshal.ReadIntPtr(swig_ptrTobuffer);
      Marshal.FreeHGlobal(swig_ptrTobuffer);
      if (cPtr == IntPtr.Zero) {
        buffer = null;
      }
      else {
        buffer = new CByteArray(cPtr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  public Result PadPayload() {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_PadPayload(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// nal_unit_type and nal_ref_idc are passed as bytes, along with the buffer, in one native call.
  /// </summary>
  public Result SetPayload(byte nal_unit_type, byte nal_ref_idc, CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_SetPayload(swigCPtr, nal_unit_type, nal_ref_idc, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write take a CStream and do their work natively. WriteByteStream uses a native entry
  /// point separate from Write.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteByteStream(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcNalUnit_WriteByteStream(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetCObjectType returns the native type code, and IsType asks the native side whether this
  /// object matches a given code.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcNalUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcNalUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual with the same signature as Object.GetHashCode but without override, so it
  /// hides that method. Only calls through a CMpegAvcNalUnit-typed reference reach the native hash;
  /// calls through object, including those from default equality comparers, use Object's version.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcNalUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString and hides Object.ToString, so string formatting and interpolation
  /// still use Object's version.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcNalUnit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire, Release and GetReferences forward to the native object's calls of the same names.
  /// Upcast calls Acquire on its source.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegAvcNalUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAvcNalUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcNalUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unit-type codes are read once from the native module during type initialization, not written
  /// here as literals.
  /// </summary>
  public readonly static byte Unspecified = ModulePINVOKE.CMpegAvcNalUnit_Unspecified_get();
  public readonly static byte NonIdrSlice = ModulePINVOKE.CMpegAvcNalUnit_NonIdrSlice_get();
  public readonly static byte DataPartitionA = ModulePINVOKE.CMpegAvcNalUnit_DataPartitionA_get();
  public readonly static byte DataPartitionB = ModulePINVOKE.CMpegAvcNalUnit_DataPartitionB_get();
  public readonly static byte DataPartitionC = ModulePINVOKE.CMpegAvcNalUnit_DataPartitionC_get();
  public readonly static byte IdrSlice = ModulePINVOKE.CMpegAvcNalUnit_IdrSlice_get();
  public readonly static byte SupplementalInformation = ModulePINVOKE.CMpegAvcNalUnit_SupplementalInformation_get();
  public readonly static byte SequenceParameterSet = ModulePINVOKE.CMpegAvcNalUnit_SequenceParameterSet_get();
  public readonly static byte PictureParameterSet = ModulePINVOKE.CMpegAvcNalUnit_PictureParameterSet_get();
  public readonly static byte AccessUnitDelimiter = ModulePINVOKE.CMpegAvcNalUnit_AccessUnitDelimiter_get();
  public readonly static byte EndOfSequence = ModulePINVOKE.CMpegAvcNalUnit_EndOfSequence_get();
  public readonly static byte EndOfStream = ModulePINVOKE.CMpegAvcNalUnit_EndOfStream_get();
  public readonly static byte FillerData = ModulePINVOKE.CMpegAvcNalUnit_FillerData_get();
  public readonly static byte SequenceParameterSetExtension = ModulePINVOKE.CMpegAvcNalUnit_SequenceParameterSetExtension_get();
  public readonly static byte Prefix = ModulePINVOKE.CMpegAvcNalUnit_Prefix_get();
  public readonly static byte SubsetSequenceParameterSet = ModulePINVOKE.CMpegAvcNalUnit_SubsetSequenceParameterSet_get();
  public readonly static byte Reserved16 = ModulePINVOKE.CMpegAvcNalUnit_Reserved16_get();
  public readonly static byte Reserved17 = ModulePINVOKE.CMpegAvcNalUnit_Reserved17_get();
  public readonly static byte Reserved18 = ModulePINVOKE.CMpegAvcNalUnit_Reserved18_get();
  public readonly static byte AuxillaryPictureSlice = ModulePINVOKE.CMpegAvcNalUnit_AuxillaryPictureSlice_get();
  public readonly static byte SliceExtension = ModulePINVOKE.CMpegAvcNalUnit_SliceExtension_get();
}

}
