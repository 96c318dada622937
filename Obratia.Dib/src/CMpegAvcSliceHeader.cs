/*
 * Wraps a native slice-header object in a managed class: each method passes the held pointer to a
 * ModulePINVOKE function and, for all calls except the destructor and interface lookup, rethrows
 * any exception the native side left pending. The wrapper holds its pointer in swigCPtr, and
 * swigCMemOwn decides whether Dispose or the finalizer deletes the native object. Dispose then
 * zeroes the handle, so a second Dispose deletes nothing. Upcast acquires another CObject and
 * wraps its interface pointer as a new owning instance. Read takes a decoder configuration and a
 * NAL unit, and DecodePictureOrder and IsAccessUnitDelimiter also take that configuration.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Obratia.Dib {

public class CMpegAvcSliceHeader : CObject, IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the garbage collector keeps the wrapper alive
  /// while a native call uses it; it is zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Is cleared before the delete call, so the native object is deleted at most once even if
  /// Dispose runs again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without calling native code; passing true gives this wrapper the job
  /// of deleting it.
  /// </summary>
  public CMpegAvcSliceHeader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls get a null pointer instead of this
  /// method throwing.
  /// </summary>
  public static HandleRef getCPtr(CMpegAvcSliceHeader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CMpegAvcSliceHeader() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose and the finalizer both take the instance lock. The handle is zeroed even when the
  /// wrapper does not own it, so later calls pass a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpegAvcSliceHeader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
    return new HandleRef(this, ModulePINVOKE.CMpegAvcSliceHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Has an empty body, so Upcast returns the wrapper exactly as created.
  /// </summary>
  public static void AutoUpcast(ref CMpegAvcSliceHeader dibObject) {
  }

  public static CMpegAvcSliceHeader Upcast(CObject dibObject) {
    if (dibObject ==  null) {
      return null;
    }
    // Takes a reference on the source object before creating a second, owning wrapper around its
    // interface pointer. The source wrapper keeps its own handle and is disposed separately.
    dibObject.Acquire();
    CMpegAvcSliceHeader dibOut = new CMpegAvcSliceHeader(dibObject.GetInterfaceCPtr().Handle, true);
    CMpegAvcSliceHeader.AutoUpcast(ref dibOut);
    return dibOut;
  }

  public object DebugProperties {
    get {
      return Module.DebugProperties.Create(this);
    }
  }

  /// <summary>
  /// Wraps a static native pointer as non-owning (false), so disposing the result never frees it.
  /// It returns null when the native side returns zero.
  /// </summary>
  public static SWIGTYPE_p_p_char SliceType {
    get {
      IntPtr cPtr = ModulePINVOKE.CMpegAvcSliceHeader_SliceType_get();
      SWIGTYPE_p_p_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_p_char(cPtr, false);
      if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public CMpegAvcSliceHeader() : this(ModulePINVOKE.new_CMpegAvcSliceHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compare the result with the uint constants at the end of the class.
  /// </summary>
  public uint GetSliceType() {
    uint ret = ModulePINVOKE.CMpegAvcSliceHeader_GetSliceType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPictureParameterSetIdentifier() {
    uint ret = ModulePINVOKE.CMpegAvcSliceHeader_GetPictureParameterSetIdentifier(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compare the result with Frame, TopField or BottomField.
  /// </summary>
  public byte GetPictureStructure() {
    byte ret = ModulePINVOKE.CMpegAvcSliceHeader_GetPictureStructure(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Accepts a null previous, which getCPtr turns into a zero handle.
  /// </summary>
  public bool IsAccessUnitDelimiter(CMpeg4AvcDecoderConfiguration config, CMpegAvcSliceHeader previous) {
    bool ret = ModulePINVOKE.CMpegAvcSliceHeader_IsAccessUnitDelimiter(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), CMpegAvcSliceHeader.getCPtr(previous));
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code fills pic_order_cnt. The returned Result wraps the native status and owns it
  /// (true).
  /// </summary>
  public Result DecodePictureOrder(CMpeg4AvcDecoderConfiguration config, out int pic_order_cnt) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcSliceHeader_DecodePictureOrder(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), out pic_order_cnt), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CMpeg4AvcDecoderConfiguration config, CMpegAvcNalUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpegAvcSliceHeader_Read(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), CMpegAvcNalUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpegAvcSliceHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpegAvcSliceHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpegAvcSliceHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared without override, so this hides object.ToString, and a call through an object
  /// reference does not reach it; the same holds for GetHashCode. It returns null when the native
  /// pointer is zero.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpegAvcSliceHeader_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    ModulePINVOKE.CMpegAvcSliceHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpegAvcSliceHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpegAvcSliceHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read once from native code when the class is first used. The uint values match the type
  /// GetSliceType returns, and the byte values match GetPictureStructure.
  /// </summary>
  public static readonly uint P = ModulePINVOKE.CMpegAvcSliceHeader_P_get();
  public static readonly uint B = ModulePINVOKE.CMpegAvcSliceHeader_B_get();
  public static readonly uint I = ModulePINVOKE.CMpegAvcSliceHeader_I_get();
  public static readonly uint SP = ModulePINVOKE.CMpegAvcSliceHeader_SP_get();
  public static readonly uint SI = ModulePINVOKE.CMpegAvcSliceHeader_SI_get();
  public static readonly uint PP = ModulePINVOKE.CMpegAvcSliceHeader_PP_get();
  public static readonly uint BB = ModulePINVOKE.CMpegAvcSliceHeader_BB_get();
  public static readonly uint II = ModulePINVOKE.CMpegAvcSliceHeader_II_get();
  public static readonly uint SPSP = ModulePINVOKE.CMpegAvcSliceHeader_SPSP_get();
  public static readonly uint SISI = ModulePINVOKE.CMpegAvcSliceHeader_SISI_get();
  public static readonly byte Frame = ModulePINVOKE.CMpegAvcSliceHeader_Frame_get();
  public static readonly byte TopField = ModulePINVOKE.CMpegAvcSliceHeader_TopField_get();
  public static readonly byte BottomField = ModulePINVOKE.CMpegAvcSliceHeader_BottomField_get();
}

}
