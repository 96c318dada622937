namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// High level interface for MPEG-2 video coding units.
/// 
/// Application code should query BoxPacket object for CMpeg2VideoCodingUnit
/// objects and then invoke unit specific methods on returned objects.
/// </summary>
public class CMpeg2VideoCodingUnit : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is true this wrapper is responsible for deleting the native object. When
  /// false, it only borrows the pointer.
  /// </summary>
  public CMpeg2VideoCodingUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a Zero handle, so null arguments reach the native side as null
  /// pointers.
  /// </summary>
  public static HandleRef getCPtr(CMpeg2VideoCodingUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only deletes the native object if Dispose was never called. Dispose suppresses
  /// finalization after cleaning up.
  /// </summary>
  ~CMpeg2VideoCodingUnit() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and any other Dispose call on this instance from both
    // passing the Zero check and deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete. A second Dispose, or the finalizer after
        // an explicit Dispose, then finds nothing to delete and cannot free the object twice.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoCodingUnit(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops referring to it after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpeg2VideoCodingUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2VideoCodingUnit dibObject) {
  }

  public static CMpeg2VideoCodingUnit Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    // An extra native reference is taken because the new wrapper below is created as an owner and
    // will delete on Dispose. Without it, the original object and the new wrapper would share a
    // single reference.
    dibObject.Acquire(); 
    // The wrapper points at the interface pointer obtained from the CObject, not at the CObject's
    // own handle.
    CMpeg2VideoCodingUnit ret = new CMpeg2VideoCodingUnit(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Get an object suitable for data binding.
  /// </summary>
  /// <value>
  /// Object suitable for data binding containing common interface
  /// properties.
  /// </value>
  public object DebugProperties {
    get { return Module.DebugProperties.Create(this); }
  }

  public static SWIGTYPE_p_a_8__unsigned_char Scan0 {
    get {
      IntPtr cPtr = ModulePINVOKE.CMpeg2VideoCodingUnit_Scan0_get();
      // Created as non-owning, so disposing the returned wrapper never deletes the native static
      // storage.
      SWIGTYPE_p_a_8__unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_a_8__unsigned_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Factory method.
  /// 
  /// Parses and returns next coding unit in the stream.
  /// </summary>
  /// <param name="stream">
  /// Source memory stream. The method manipulates the current position
  /// so the application should save and restore it.
  /// </param>
  /// <param name="final">
  /// True if this is the final block of data in a sequence of blocks. This
  /// value is used to properly process data that ends on a unit boundary.
  /// </param>
  /// <param name="unit">
  /// The method places a pointer to the object in this parameter.
  /// </param>
  public static Result Read(CMemoryStream stream, bool final, out CMpeg2VideoCodingUnit unit) {
    // The native reader returns the unit through a pointer-to-pointer, so one pointer-sized slot
    // is allocated in unmanaged memory. Eight bytes holds an IntPtr on both 32-bit and 64-bit
    // processes.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p_unit = new HandleRef(cPtr, cPtr);
    // The slot is zeroed before the call. If the native side never stores a unit, for example at
    // the end of the data, the finally block reads Zero and returns null rather than garbage.
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      // Each native call may record an error instead of throwing across the boundary. The pending
      // check right after the call turns it into a managed exception.
      Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_Read__SWIG_0(CMemoryStream.getCPtr(stream), final, p_unit), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (ptr == IntPtr.Zero) {
        unit = null;
      } else {
        // The wrapper owns the new native unit. Dispose or the finalizer deletes it, so the caller
        // must not release it separately.
        unit = new CMpeg2VideoCodingUnit(ptr, true);
        AutoUpcast(ref unit);
      }
    }
  }

  /// <summary>
  /// Factory method.
  /// 
  /// Parses and returns next coding unit in the stream.
  /// </summary>
  /// <param name="stream">
  /// Source memory stream. The method manipulates the current position
  /// so the application should save and restore it.
  /// </param>
  /// <param name="length">
  /// Number of bytes in a data block. This is used to properly handle data
  /// that ends on a unit boundary.
  /// </param>
  /// <param name="final">
  /// True if this is the final block of data in a sequence of blocks. This
  /// value is used to properly process data that ends on a unit boundary.
  /// </param>
  /// <param name="unit">
  /// The method places a pointer to the object in this parameter.
  /// </param>
  public static Result Read(CMemoryStream stream, int length, bool final, out CMpeg2VideoCodingUnit unit) {
    // Same pointer-slot protocol as the first Read overload: zero the slot, call, then free it and
    // wrap any result in finally.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p_unit = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_Read__SWIG_1(CMemoryStream.getCPtr(stream), length, final, p_unit), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (ptr == IntPtr.Zero) {
        unit = null;
      } else {
        unit = new CMpeg2VideoCodingUnit(ptr, true);
        AutoUpcast(ref unit);
      }
    }
  }

  /// <summary>
  /// Factory method.
  /// 
  /// Parses and returns next coding unit in the stream.
  /// </summary>
  /// <param name="stream">
  /// Source memory stream.
  /// </param>
  /// <param name="position">
  /// Which position in the stream to use. This will not modify the stream's
  /// current position.
  /// </param>
  /// <param name="length">
  /// How many bytes for the starting position (see above) there are to data
  /// appropriate for this unit.
  /// </param>
  /// <param name="unit">
  /// The method places a pointer to the object in this parameter.
  /// </param>
  public static Result Read(CStream stream, long position, int length, out CMpeg2VideoCodingUnit unit) {
    // Same pointer-slot protocol as the other static Read overloads. Per its summary this overload
    // does not move the stream's current position.
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef p_unit = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
      Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_Read__SWIG_2(CStream.getCPtr(stream), position, length, p_unit), true);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (ptr == IntPtr.Zero) {
        unit = null;
      } else {
        unit = new CMpeg2VideoCodingUnit(ptr, true);
        AutoUpcast(ref unit);
      }
    }
  }

  /// <summary>
  /// offset is out, not ref, so any starting offset is chosen on the native side and reported back.
  /// </summary>
  public static Result GetUnsignedValue(CByteArray buffer, out int offset, int count, out uint value) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_GetUnsignedValue(CByteArray.getCPtr(buffer), out offset, count, out value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native unit owned by this wrapper.
  /// </summary>
  public CMpeg2VideoCodingUnit() : this(ModulePINVOKE.new_CMpeg2VideoCodingUnit__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned MPEG-2 unit from an MPEG-1 coding unit.
  /// </summary>
  public CMpeg2VideoCodingUnit(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit unit) : this(ModulePINVOKE.new_CMpeg2VideoCodingUnit__SWIG_1(SWIGTYPE_p_Obratia__Dib__CMpeg1VideoCodingUnit.getCPtr(unit)), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get position within stream where coding unit began. This is zero
  /// relative.
  /// </summary>
  public long GetPosition() {
    long ret = ModulePINVOKE.CMpeg2VideoCodingUnit_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set position within stream where coding unit began. This is zero
  /// relative.
  /// </summary>
  public Result SetPosition(long position) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_SetPosition(swigCPtr, position), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get coding unit type.
  /// 
  /// This is one of the static constants defined below, e.g. PictureHeader,
  /// FirstSlice, or Extension.
  /// 
  /// If the value is Extension, the application needs to invoke
  /// GetExtensionIdentifier and then IsExtension for derived types.
  /// </summary>
  public byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpeg2VideoCodingUnit_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set coding unit type.
  /// 
  /// This is one of the static constants defined below, e.g. PictureHeader,
  /// FirstSlice, or Extension.
  /// 
  /// This method is used for stream adaptation such as PullDown and will
  /// change the value of the 'code' byte in the buffer.
  /// </summary>
  public Result SetUnitType(byte value) {
    // This rewrites the start-code byte in the serialized buffer, so GetBuffer and Write reflect
    // the new type afterwards.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_SetUnitType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// If GetUnitType returns Extension, the application can use this method
  /// to determine the specific type of extension.
  /// 
  /// This method parses the extended start code (or as many extended start
  /// code identifier bits as have been loaded into the coding unit). The
  /// method will return TryLater if there aren't enough.
  /// </summary>
  public Result GetExtensionIdentifier(out byte identifier) {
    // On TryLater, identifier may not be meaningful. Load more bytes with Read and call again.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_GetExtensionIdentifier(swigCPtr, out identifier), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// If GetUnitType returns Extension, the application invokes
  /// GetExtensionIdentifier and then uses this method to determine the
  /// specific type of extension.
  /// </summary>
  public bool IsExtension(byte identifier) {
    bool ret = ModulePINVOKE.CMpeg2VideoCodingUnit_IsExtension(swigCPtr, identifier);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Return true if the coding unit is a "reference frame." Reference
  /// frames are anchor frames (I or IP) in the stream.
  /// </summary>
  public bool IsReference() {
    bool ret = ModulePINVOKE.CMpeg2VideoCodingUnit_IsReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Return true if the coding unit is an Access Unit Delimiter (also known
  /// as an "access point").
  /// </summary>
  public bool IsAccessUnitDelimiter() {
    bool ret = ModulePINVOKE.CMpeg2VideoCodingUnit_IsAccessUnitDelimiter(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get number of bytes in the serialized version of the coding unit.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpeg2VideoCodingUnit_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get serialized version of the coding unit.
  /// </summary>
  public CByteArray GetBuffer() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoCodingUnit_GetBuffer(swigCPtr);
    // The returned byte array is owned by its wrapper, and a Zero pointer yields null. The wrapper
    // is built before the pending-exception check, so on an exception it is left to the finalizer.
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set serialized version of the coding unit. Used by PullDown.
  /// </summary>
  public Result SetBuffer(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_SetBuffer(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Add bytes to coding unit.
  /// 
  /// This method returns TryLater when there aren't enough bytes to complete
  /// the coding unit.
  /// </summary>
  /// <param name="stream">
  /// Source memory stream. The method manipulates the current position
  /// so the application should save and restore it.
  /// </param>
  /// <param name="length">
  /// Number of bytes in a data block. This is used to properly handle data
  /// that continues past the current unit.
  /// </param>
  public Result Read(CStream stream, int length) {
    // On TryLater the unit is incomplete. Call again with more data before relying on GetLength or
    // GetBuffer.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_Read__SWIG_3(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Serialize coding unit out to supplied Dib stream.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shrink or expand the bytes in the sequence headers to account for
  /// change in bitrate.
  /// </summary>
  /// <param name="properties">
  /// Video attributes for the stream and particularly the new bitrate.
  /// </param>
  /// <param name="sequenceHeader">
  /// New or modified sequence header.
  /// </param>
  /// <param name="sequenceExtension">
  /// New or modified sequence header extension.
  /// </param>
  public static Result AdjustBitrate(CVideoProperties properties, CMpeg2VideoCodingUnit sequenceHeader, CMpeg2VideoCodingUnit sequenceExtension) {
    // Both coding units may be changed in place, so their lengths and buffers can differ after the
    // call.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoCodingUnit_AdjustBitrate(CVideoProperties.getCPtr(properties), CMpeg2VideoCodingUnit.getCPtr(sequenceHeader), CMpeg2VideoCodingUnit.getCPtr(sequenceExtension)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoCodingUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoCodingUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoCodingUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoCodingUnit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native reference count and must be balanced. GetReferences
  /// reports the current count.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2VideoCodingUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2VideoCodingUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoCodingUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These values are read from the native library when the class is first used. They are not
  /// compile-time constants, so they cannot serve as switch case labels. Compare them with
  /// GetUnitType or pass them to IsExtension instead of hard-coding byte values.
  /// </summary>
  public readonly static byte PictureHeader = ModulePINVOKE.CMpeg2VideoCodingUnit_PictureHeader_get();
  public readonly static byte FirstSlice = ModulePINVOKE.CMpeg2VideoCodingUnit_FirstSlice_get();
  public readonly static byte LastSlice = ModulePINVOKE.CMpeg2VideoCodingUnit_LastSlice_get();
  public readonly static byte UserData = ModulePINVOKE.CMpeg2VideoCodingUnit_UserData_get();
  public readonly static byte SequenceHeader = ModulePINVOKE.CMpeg2VideoCodingUnit_SequenceHeader_get();
  public readonly static byte SequenceError = ModulePINVOKE.CMpeg2VideoCodingUnit_SequenceError_get();
  public readonly static byte Extension = ModulePINVOKE.CMpeg2VideoCodingUnit_Extension_get();
  public readonly static byte SequenceEnd = ModulePINVOKE.CMpeg2VideoCodingUnit_SequenceEnd_get();
  public readonly static byte GopHeader = ModulePINVOKE.CMpeg2VideoCodingUnit_GopHeader_get();
  public readonly static byte SequenceExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_SequenceExtension_get();
  public readonly static byte SequenceDisplayExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_SequenceDisplayExtension_get();
  public readonly static byte QuantMatrixExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_QuantMatrixExtension_get();
  public readonly static byte CopyrightExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_CopyrightExtension_get();
  public readonly static byte SequenceScalableExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_SequenceScalableExtension_get();
  public readonly static byte PictureDisplayExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_PictureDisplayExtension_get();
  public readonly static byte PictureCodingExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_PictureCodingExtension_get();
  public readonly static byte PictureSpatialExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_PictureSpatialExtension_get();
  public readonly static byte PictureTemporalExtension = ModulePINVOKE.CMpeg2VideoCodingUnit_PictureTemporalExtension_get();

}

}
