/*
 * Wraps a native mastering display colour volume record: red, green and blue primaries and a white
 * point as PointU16 values, a luminance range as RangeU32, and a colour primaries byte. Values
 * move through getters and setters, text through FromString and ToString, and binary form through
 * Read and Write on a byte array, stream or binary reader. The class is the root of its own
 * hierarchy, so it handles disposal itself, with a finalizer as backstop. It also offers reference
 * counting and type queries that Upcast methods rely on. Every method rethrows any exception the
 * native call left pending.
 */
namespace Obratia.Dib {
using System;
using System.Runtime.InteropServices;

public class CMasteringDisplayColorVolume : CObject, IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; a wrapper built with cMemoryOwn false
  /// leaves deletion to whoever owns the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  public CMasteringDisplayColorVolume(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMasteringDisplayColorVolume obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, but Dispose(bool) does the same work either way, so an undisposed
  /// owning wrapper still deletes its native object when finalized.
  /// </summary>
  ~CMasteringDisplayColorVolume() {
    Dispose(false);
  }

  /// <summary>
  /// SuppressFinalize comes after the native delete, so the finalizer does not make a second pass
  /// that would find a zero handle and do nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises disposal across threads. Clearing swigCMemOwn before the delete and
  /// zeroing the handle afterwards mean a repeated call finds nothing left to delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMasteringDisplayColorVolume(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMasteringDisplayColorVolume_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMasteringDisplayColorVolume dibObject) {
  }

  /// <summary>
  /// Performs no type check, so the caller must pass an object that really is a colour volume.
  /// Acquire runs on the source before a new owning wrapper is built over the same native object.
  /// </summary>
  public static CMasteringDisplayColorVolume Upcast(CObject dibObject) {
    if (dibObject == null) return null;
    dibObject.Acquire();
    CMasteringDisplayColorVolume res = new CMasteringDisplayColorVolume(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref res); 
    return res;
  }

  public object DebugProperties
  {
    get { return Module.DebugProperties.Create(this); }
  }

  /// <summary>
  /// Returns null when native code produces no object. The pending-exception check runs after the
  /// wrapper is built, so on failure a wrapper may already exist, and its finalizer is left to
  /// clean it up.
  /// </summary>
  public static CMasteringDisplayColorVolume FromString(CString value) {
    IntPtr cPtr = ModulePINVOKE.CMasteringDisplayColorVolume_FromString(CString.getCPtr(value));
    CMasteringDisplayColorVolume ret = (cPtr == IntPtr.Zero) ? null : new CMasteringDisplayColorVolume(cPtr, true);
    AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();

    return ret;
  }

  public CMasteringDisplayColorVolume() : this(ModulePINVOKE.new_CMasteringDisplayColorVolume(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetColorPrimaries(byte value) {
    ModulePINVOKE.CMasteringDisplayColorVolume_SetColorPrimaries(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each getter wraps the returned pointer as an owning PointU16, so the returned object runs its
  /// own native delete when disposed or finalized.
  /// </summary>
  public PointU16 GetRedPrimary() {
    PointU16 ret = new PointU16(ModulePINVOKE.CMasteringDisplayColorVolume_GetRedPrimary(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRedPrimary(PointU16 point) {
    ModulePINVOKE.CMasteringDisplayColorVolume_SetRedPrimary(swigCPtr, PointU16.getCPtr(point));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PointU16 GetGreenPrimary() {
    PointU16 ret = new PointU16(ModulePINVOKE.CMasteringDisplayColorVolume_GetGreenPrimary(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGreenPrimary(PointU16 point) {
    ModulePINVOKE.CMasteringDisplayColorVolume_SetGreenPrimary(swigCPtr, PointU16.getCPtr(point));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PointU16 GetBluePrimary() {
    PointU16 ret = new PointU16(ModulePINVOKE.CMasteringDisplayColorVolume_GetBluePrimary(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBluePrimary(PointU16 point) {
    ModulePINVOKE.CMasteringDisplayColorVolume_SetBluePrimary(swigCPtr, PointU16.getCPtr(point));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PointU16 GetWhitePoint() {
    PointU16 ret = new PointU16(ModulePINVOKE.CMasteringDisplayColorVolume_GetWhitePoint(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWhitePoint(PointU16 point) {
    ModulePINVOKE.CMasteringDisplayColorVolume_SetWhitePoint(swigCPtr, PointU16.getCPtr(point));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The luminance range comes back as an owning RangeU32 wrapper, in the same way the primaries
  /// do.
  /// </summary>
  public RangeU32 GetLuminanceLevels() {
    RangeU32 ret = new RangeU32(ModulePINVOKE.CMasteringDisplayColorVolume_GetLuminanceLevels(swigCPtr), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLuminanceLevels(RangeU32 range) {
    ModulePINVOKE.CMasteringDisplayColorVolume_SetLuminanceLevels(swigCPtr, RangeU32.getCPtr(range));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a native CString, not System.String. Because the signature matches object.ToString,
  /// this member hides that method instead of overriding it, so calls through an object reference
  /// and string formatting still use the default.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMasteringDisplayColorVolume_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();

    return ret;
  }

  public int GetLength() {
    int ret = ModulePINVOKE.CMasteringDisplayColorVolume_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three Read overloads fill this record from a byte array, a stream or a binary reader, and
  /// the Write overloads mirror them. None of them returns a Result, so failure appears only as a
  /// rethrown pending exception.
  /// </summary>
  public void Read(CByteArray buffer) {
    ModulePINVOKE.CMasteringDisplayColorVolume_Read__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Read(CStream stream) {
    ModulePINVOKE.CMasteringDisplayColorVolume_Read__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    ModulePINVOKE.CMasteringDisplayColorVolume_Read__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Write(CByteArray buffer) {
    ModulePINVOKE.CMasteringDisplayColorVolume_Write__SWIG_0(swigCPtr, CByteArray.getCPtr(buffer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Write(CStream stream) {
    ModulePINVOKE.CMasteringDisplayColorVolume_Write__SWIG_1(swigCPtr, CStream.getCPtr(stream));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    ModulePINVOKE.CMasteringDisplayColorVolume_Write__SWIG_2(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike Read and Write, this reports its outcome as an owning Result wrapper, and a pending
  /// exception still takes precedence.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMasteringDisplayColorVolume_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMasteringDisplayColorVolume_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMasteringDisplayColorVolume_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like ToString, this hides object.GetHashCode instead of overriding it, so hash-based
  /// collections that call through object still get the default hash, not the native one.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMasteringDisplayColorVolume_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release are forwarded to the native object as a pair, and GetReferences reads a
  /// count back from it. Upcast methods call Acquire on the source before creating a second owning
  /// wrapper.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMasteringDisplayColorVolume_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMasteringDisplayColorVolume_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMasteringDisplayColorVolume_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
