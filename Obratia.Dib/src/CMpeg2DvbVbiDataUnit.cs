/*
 * Wraps a native VBI data unit object behind a handle so managed code can build, read, write and
 * query it. Every member forwards swigCPtr to a ModulePINVOKE entry point and then rethrows any
 * exception the native layer left pending. Whether the wrapper deletes the native object is set by
 * the ownership flag given at construction; Dispose, or the finalizer, deletes it at most once and
 * then zeroes the handle. Upcast calls Acquire on a CObject before wrapping its native pointer as
 * a new owning wrapper.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpeg2DvbVbiDataUnit : CObject, IDisposable {
  /// <summary>
  /// Handle to the native object; HandleRef keeps this wrapper from being collected while a native
  /// call is using the pointer. It is zero after Dispose, so later calls pass a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, the native object is left alone.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without creating anything native.
  /// </summary>
  public CMpeg2DvbVbiDataUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CMpeg2DvbVbiDataUnit obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpeg2DvbVbiDataUnit() {
    // Passes false because the finalizer runs without the caller having disposed.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already handled, so the finalizer would have nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops Dispose and the finalizer, or two threads, from deleting the same native
    // object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so a second Dispose cannot delete again.
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2DvbVbiDataUnit(swigCPtr);
        }
        // Zeroed even for non-owning wrappers, so the wrapper drops the pointer without deleting
        // it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    // Asks the native side for this object's CObject interface pointer, which Upcast wraps.
    return new HandleRef(this, ModulePINVOKE.CMpeg2DvbVbiDataUnit_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }


  static public void AutoUpcast(ref CMpeg2DvbVbiDataUnit dibObject) {
  }

  /// <summary>
  /// Returns null for null input.
  /// </summary>
  static public CMpeg2DvbVbiDataUnit Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire comes first because the new wrapper below owns the same native object that the
    // source wrapper still points at.
    dibObject.Acquire();
    CMpeg2DvbVbiDataUnit ret = new CMpeg2DvbVbiDataUnit(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties { get { return Module.DebugProperties.Create(this); } }

  /// <summary>
  /// Creates a new native object and takes ownership of it, so Dispose deletes it.
  /// </summary>
  public CMpeg2DvbVbiDataUnit() : this(ModulePINVOKE.new_CMpeg2DvbVbiDataUnit__SWIG_0(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes both bytes straight to the native constructor.
  /// </summary>
  public CMpeg2DvbVbiDataUnit(byte data_unit_id, byte data_unit_length) : this(ModulePINVOKE.new_CMpeg2DvbVbiDataUnit__SWIG_1(data_unit_id, data_unit_length), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetDataUnitIdentifier() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetDataUnitIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetDataUnitLength() {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetDataUnitLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw native pointer as is; no managed wrapper is made for it.
  /// </summary>
  public IntPtr GetDataField() {
    IntPtr ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetDataField(swigCPtr);
    return ret;
  }

  public Result GetTeletextPacket(SWIGTYPE_p_p_Obratia__Dib__CTeletextPacket packet) {
    // The packet argument is a pointer-to-pointer wrapper, so the native call can hand back a
    // packet through it. The Result wrapper owns the native result.
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetTeletextPacket(swigCPtr, SWIGTYPE_p_p_Obratia__Dib__CTeletextPacket.getCPtr(packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result SetTeletextPacket(SWIGTYPE_p_Obratia__Dib__CTeletextPacket packet) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataUnit_SetTeletextPacket(swigCPtr, SWIGTYPE_p_Obratia__Dib__CTeletextPacket.getCPtr(packet)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetLength() {
    ushort ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetLength(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads through the given native binary reader; the outcome is reported in the returned Result.
  /// </summary>
  public Result Read(SWIGTYPE_p_Obratia__Dib__CBinaryReader reader) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataUnit_Read(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryReader.getCPtr(reader)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(SWIGTYPE_p_Obratia__Dib__CBinaryWriter writer) {
    Result ret = new Result(ModulePINVOKE.CMpeg2DvbVbiDataUnit_Write(swigCPtr, SWIGTYPE_p_Obratia__Dib__CBinaryWriter.getCPtr(writer)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes no handle, so it works without an instance.
  /// </summary>
  public static byte Reverse(byte forward) {
    byte ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_Reverse(forward);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    // The value comes from the native object, not from the managed wrapper's identity.
    int ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2DvbVbiDataUnit_ToString(swigCPtr);
    // A zero pointer from native yields null; otherwise the CString wrapper owns the returned
    // native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire, Release and GetReferences act on the native object, not on this wrapper.
    ModulePINVOKE.CMpeg2DvbVbiDataUnit_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2DvbVbiDataUnit_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2DvbVbiDataUnit_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each value is read from native once, when the type is initialized. They are meant to be
  /// compared with GetDataUnitIdentifier.
  /// </summary>
  public readonly static byte EbuTeletextNonSubtitleData = ModulePINVOKE.CMpeg2DvbVbiDataUnit_EbuTeletextNonSubtitleData_get();
  public readonly static byte EbuTeletextSubtitleData = ModulePINVOKE.CMpeg2DvbVbiDataUnit_EbuTeletextSubtitleData_get();
  public readonly static byte Stuffing = ModulePINVOKE.CMpeg2DvbVbiDataUnit_Stuffing_get();
  public readonly static byte InvertedTeletext = ModulePINVOKE.CMpeg2DvbVbiDataUnit_InvertedTeletext_get();
  public readonly static byte VPS = ModulePINVOKE.CMpeg2DvbVbiDataUnit_VPS_get();
  public readonly static byte WSS = ModulePINVOKE.CMpeg2DvbVbiDataUnit_WSS_get();
  public readonly static byte CEA608 = ModulePINVOKE.CMpeg2DvbVbiDataUnit_CEA608_get();
  public readonly static byte MonochromeSamples = ModulePINVOKE.CMpeg2DvbVbiDataUnit_MonochromeSamples_get();
  public readonly static byte AMOL48 = ModulePINVOKE.CMpeg2DvbVbiDataUnit_AMOL48_get();
  public readonly static byte AMOL96 = ModulePINVOKE.CMpeg2DvbVbiDataUnit_AMOL96_get();
  public readonly static byte NABTS = ModulePINVOKE.CMpeg2DvbVbiDataUnit_NABTS_get();
  public readonly static byte TVG2X = ModulePINVOKE.CMpeg2DvbVbiDataUnit_TVG2X_get();
  public readonly static byte VITC = ModulePINVOKE.CMpeg2DvbVbiDataUnit_VITC_get();
}

}
