/*
 * Wraps three native objects (an MPEG video NAL unit, MPEG video decoder properties and an SEI
 * message) in managed classes that forward each call through ModulePINVOKE to native code. Each
 * wrapper keeps the native pointer in a HandleRef and, when it owns that pointer, deletes the
 * native object once, on Dispose or on finalization. After most native calls, any exception the
 * native side recorded as pending is rethrown in managed code before the result is returned.
 * Methods that hand back a byte array through an out parameter let native code write a pointer
 * into a temporary unmanaged slot, then wrap that pointer in an owning CByteArray. Upcast builds a
 * typed wrapper from any CObject by acquiring it and reusing its interface pointer.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpegVideoNalUnit : CObject, IDisposable {
  /// <summary>
  /// Native object pointer; HandleRef keeps this wrapper reachable until each P/Invoke call
  /// returns, so the finalizer cannot delete the native object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete so a
  /// second Dispose or the finalizer cannot delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without calling native code; cMemoryOwn decides whether Dispose
  /// later deletes it.
  /// </summary>
  public CMpegVideoNalUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// NullReferenceException being thrown here.
  /// </summary>
  public static HandleRef getCPtr(CMpegVideoNalUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: runs the same cleanup as Dispose when the wrapper was never disposed
  /// explicitly.
  /// </summary>
  ~CMpegVideoNalUnit() {
    Dispose(false);
  }

  /// <summary>
  /// Once cleanup has run, finalization is suppressed, so the native delete cannot be attempted a
  /// second time from the finalizer thread.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serializes Dispose against the finalizer or another thread. Cleanup is the same for
  /// both values of disposing. Zeroing the handle makes every later call here do nothing, and later
  /// native calls on this wrapper receive a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoNalUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hidden from editor completion; asks native code for this object's CObject interface pointer.
  /// The HandleRef names this wrapper so it stays alive while the pointer is in use.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegVideoNalUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has no body here, so the calls from Upcast and the out-parameter paths leave the reference
  /// unchanged.
  /// </summary>
  public static void AutoUpcast(ref CMpegVideoNalUnit dibObject) {
  }

  /// <summary>
  /// A null input gives null. Acquire is called on the source before a new wrapper, created as
  /// owner, is built on the source's interface pointer. The pointer is passed on without any type
  /// check in this method.
  /// </summary>
  public static CMpegVideoNalUnit Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CMpegVideoNalUnit ret = new CMpegVideoNalUnit(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  /// <summary>
  /// Builds a new debug view on every access; nothing is cached.
  /// </summary>
  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// Static: works on a raw byte pointer rather than on a NAL unit instance, and offset and length
  /// go to native code unchanged. The returned int comes straight from native code.
  /// </summary>
  public static int FindNext0000(SWIGTYPE_p_unsigned_char source, int offset, int length) {
    int ret = ModulePINVOKE.CMpegVideoNalUnit_FindNext0000(SWIGTYPE_p_unsigned_char.getCPtr(source), offset, length);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetPosition() {
    long ret = ModulePINVOKE.CMpegVideoNalUnit_GetPosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters report through a Result that owns its native object; the value is not range-checked on
  /// the managed side.
  /// </summary>
  public Result SetPosition(long value) {
    // The pending-exception check follows the Result construction, so a native exception surfaces
    // here instead of the Result being returned.
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetPosition(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read from native code separately from GetPosition; the two values are not derived from each
  /// other in this class.
  /// </summary>
  public long GetStartCodePosition() {
    long ret = ModulePINVOKE.CMpegVideoNalUnit_GetStartCodePosition(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Leading and trailing zero counts each have their own getter and setter pair; each setter
  /// returns its own Result.
  /// </summary>
  public int GetLeadingZeros() {
    int ret = ModulePINVOKE.CMpegVideoNalUnit_GetLeadingZeros(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetLeadingZeros(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetLeadingZeros(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetTrailingZeros() {
    int ret = ModulePINVOKE.CMpegVideoNalUnit_GetTrailingZeros(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTrailingZeros(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetTrailingZeros(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual on the managed side, but the value always comes from the native
  /// CMpegVideoNalUnit_GetUnitType call.
  /// </summary>
  public virtual byte GetUnitType() {
    byte ret = ModulePINVOKE.CMpegVideoNalUnit_GetUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Result SetUnitType(byte value) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetUnitType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This and StartsAccessUnit return a bool computed entirely by native code.
  /// </summary>
  public virtual bool IsVideoCodingLayer() {
    bool ret = ModulePINVOKE.CMpegVideoNalUnit_IsVideoCodingLayer(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool StartsAccessUnit() {
    bool ret = ModulePINVOKE.CMpegVideoNalUnit_StartsAccessUnit(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An 8-byte unmanaged slot holds the returned pointer; 8 bytes fit a pointer on both 32- and
  /// 64-bit processes. The slot is zeroed first, so if native code writes nothing the out parameter
  /// ends up null.
  /// </summary>
  public Result GetPayload(out CByteArray buffer, bool decoded) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef buffer_handle = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_GetPayload__SWIG_0(swigCPtr, buffer_handle, decoded), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (ptr == IntPtr.Zero)
        buffer = null;
      else {
        // The new CByteArray owns the native array, so disposing it deletes that array.
        buffer = new CByteArray(ptr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Same slot pattern as the overload above, but without the decoded flag; a different native
  /// entry point is called.
  /// </summary>
  public Result GetPayload(out CByteArray buffer) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef buffer_handle = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_GetPayload__SWIG_1(swigCPtr, buffer_handle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (ptr == IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(ptr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// A null buffer is passed to native code as a zero handle through CByteArray.getCPtr.
  /// </summary>
  public Result SetPayload(CByteArray buffer, bool decoded) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetPayload__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer), decoded), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPayload(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetPayload__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same out-slot pattern as GetPayload, but calls the native GetBuffer entry point.
  /// </summary>
  public Result GetBuffer(out CByteArray buffer, bool decoded) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef buffer_handle = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_GetBuffer__SWIG_0(swigCPtr, buffer_handle, decoded), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (ptr == IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(ptr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Overload without the decoded flag, with the same slot handling and null result when nothing is
  /// written.
  /// </summary>
  public Result GetBuffer(out CByteArray buffer) {
    IntPtr cPtr = Marshal.AllocHGlobal(8);
    HandleRef buffer_handle = new HandleRef(cPtr, cPtr);
    Marshal.WriteIntPtr(cPtr, IntPtr.Zero);
    try {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_GetBuffer__SWIG_1(swigCPtr, buffer_handle), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      IntPtr ptr = Marshal.ReadIntPtr(cPtr);
      Marshal.FreeHGlobal(cPtr);
      if (ptr == IntPtr.Zero)
        buffer = null;
      else {
        buffer = new CByteArray(ptr, true);
        CByteArray.AutoUpcast(ref buffer);
      }
    }
  }

  /// <summary>
  /// Like SetPayload, this passes the array's handle; the managed side does not copy the bytes.
  /// </summary>
  public Result SetBuffer(CByteArray buffer, bool decoded) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetBuffer__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer), decoded), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetBuffer(CByteArray buffer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_SetBuffer__SWIG_1(swigCPtr, CByteArray.getCPtr(buffer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetLength and GetByteStreamLength are separate native queries; neither is computed from the
  /// other here.
  /// </summary>
  public int GetLength() {
    int ret = ModulePINVOKE.CMpegVideoNalUnit_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetByteStreamLength() {
    int ret = ModulePINVOKE.CMpegVideoNalUnit_GetByteStreamLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the stream handle and a byte count to native code; a null stream reaches native code as
  /// a zero handle.
  /// </summary>
  public Result Read(CStream stream, int length) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_Read(swigCPtr, CStream.getCPtr(stream), length), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Write and WriteByteStream call different native writers on the same stream handle.
  /// </summary>
  public Result Write(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_Write(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result WriteByteStream(CStream stream) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoNalUnit_WriteByteStream(swigCPtr, CStream.getCPtr(stream)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code; IsType compares against a code such as
  /// CMpegVideoProperties.Type.
  /// </summary>
  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoNalUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoNalUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual instead of override, so it hides object.GetHashCode: only calls made through
  /// this type reach the native hash, while calls through object, including those from hash-based
  /// collections, use the default.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoNalUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hides object.ToString and returns an owning CString, or null when native code returns a
  /// null pointer.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoNalUnit_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded to native code; Upcast calls Acquire on its source before it builds a new owning
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpegVideoNalUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoNalUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count kept on the native side.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoNalUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Derived wrapper: its own swigCPtr points to the native CMpegVideoProperties, while the base
/// class gets the pointer produced by CMpegVideoProperties_SWIGUpcast.
/// </summary>
public class CMpegVideoProperties : CDecoderSpecificProperties {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer because the base-class view of a native object can sit at
  /// a different address than the derived one.
  /// </summary>
  public CMpegVideoProperties(IntPtr cPtr, bool cMemoryOwn) : base(ModulePINVOKE.CMpegVideoProperties_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Declared new, so it hides the base getCPtr and returns the derived pointer for calls made
  /// through this type.
  /// </summary>
  public static new HandleRef getCPtr(CMpegVideoProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is inherited, not declared here, and is cleared before the native delete, so it is
  /// already false when base.Dispose runs after this class's handle has been zeroed.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static void AutoUpcast(ref CMpegVideoProperties dibObject) {
  }

  /// <summary>
  /// Same pattern as the NAL unit Upcast: it acquires the source and builds an owning wrapper on
  /// the interface pointer.
  /// </summary>
  public static CMpegVideoProperties Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CMpegVideoProperties ret = new CMpegVideoProperties(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// Overrides the base IsType, so a base reference to this object also reaches the
  /// CMpegVideoProperties native check.
  /// </summary>
  public override bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoProperties_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code during type initialization; callers compare it with GetCObjectType
  /// or pass it to IsType.
  /// </summary>
  public static readonly uint Type = ModulePINVOKE.CMpegVideoProperties_Type_get();
  /// <summary>
  /// The getter and setter exchange a ushort with native state and do no range check on the managed
  /// side.
  /// </summary>
  public ushort GetStorageReference() {
    ushort ret = ModulePINVOKE.CMpegVideoProperties_GetStorageReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStorageReference(ushort value) {
    ModulePINVOKE.CMpegVideoProperties_SetStorageReference(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the storage getter, this takes a value and returns a bool that is computed by native
  /// code.
  /// </summary>
  public bool GetDisplayReference(ushort value) {
    bool ret = ModulePINVOKE.CMpegVideoProperties_GetDisplayReference(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDisplayReference(ushort value) {
    ModulePINVOKE.CMpegVideoProperties_SetDisplayReference(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwarded with no arguments; no managed state is reset.
  /// </summary>
  public void ResetTemporalReferences() {
    ModulePINVOKE.CMpegVideoProperties_ResetTemporalReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Same ownership and disposal pattern as CMpegVideoNalUnit, with its own native delete.
/// </summary>
public class CMpegVideoSeiMessage : CObject, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CMpegVideoSeiMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpegVideoSeiMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegVideoSeiMessage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegVideoSeiMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegVideoSeiMessage_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpegVideoSeiMessage dibObject) {
  }

  public static CMpegVideoSeiMessage Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;

    dibObject.Acquire();
    CMpegVideoSeiMessage ret = new CMpegVideoSeiMessage(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get {
    return Module.DebugProperties.Create(this);
  } }

  /// <summary>
  /// Creates a new native message that this wrapper owns; the pending-exception check runs after
  /// the pointer is wrapped, so a throw leaves the wrapper to the finalizer.
  /// </summary>
  public CMpegVideoSeiMessage(byte nal_unit_type) : this(ModulePINVOKE.new_CMpegVideoSeiMessage(nal_unit_type), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only a getter appears in this class; nal_unit_type is supplied through the constructor.
  /// </summary>
  public byte GetNalUnitType() {
    byte ret = ModulePINVOKE.CMpegVideoSeiMessage_GetNalUnitType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPayloadType() {
    int ret = ModulePINVOKE.CMpegVideoSeiMessage_GetPayloadType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetPayloadType(int value) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoSeiMessage_SetPayloadType(swigCPtr, value), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the NAL unit accessor, the array is the return value; a null pointer gives null, and
  /// otherwise the wrapper owns the array.
  /// </summary>
  public CByteArray GetPayload() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoSeiMessage_GetPayload(swigCPtr);
    CByteArray ret = (cPtr == IntPtr.Zero) ? null : new CByteArray(cPtr, true);
    CByteArray.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the array handle to native code; a null payload arrives as a zero handle.
  /// </summary>
  public Result SetPayload(CByteArray payload) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoSeiMessage_SetPayload(swigCPtr, CByteArray.getCPtr(payload)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMpegVideoSeiMessage_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read and Write take opaque reader and writer handles that are passed straight to native code.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoSeiMessage_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpegVideoSeiMessage_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegVideoSeiMessage_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegVideoSeiMessage_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the NAL unit version, this hides object.GetHashCode rather than overriding it.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegVideoSeiMessage_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides object.ToString; a null native pointer gives null.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegVideoSeiMessage_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpegVideoSeiMessage_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegVideoSeiMessage_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegVideoSeiMessage_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Payload type codes read from native code at type initialization; they can be compared with
  /// GetPayloadType or passed to SetPayloadType.
  /// </summary>
  public static readonly int BufferingPeriod = ModulePINVOKE.CMpegVideoSeiMessage_BufferingPeriod_get();
  public static readonly int PictureTiming = ModulePINVOKE.CMpegVideoSeiMessage_PictureTiming_get();
  public static readonly int UserDataRegistered = ModulePINVOKE.CMpegVideoSeiMessage_UserDataRegistered_get();
  public static readonly int UserDataUnregistered = ModulePINVOKE.CMpegVideoSeiMessage_UserDataUnregistered_get();
  public static readonly int MasteringDisplayColorVolume = ModulePINVOKE.CMpegVideoSeiMessage_MasteringDisplayColorVolume_get();
  public static readonly int ContentLightLevelInfo = ModulePINVOKE.CMpegVideoSeiMessage_ContentLightLevelInfo_get();
  public static readonly int AlternativeTransferCharacteristics = ModulePINVOKE.CMpegVideoSeiMessage_AlternativeTransferCharacteristics_get();
}

}
