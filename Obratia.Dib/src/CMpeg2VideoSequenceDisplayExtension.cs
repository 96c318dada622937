/*
 * Wraps a native sequence display extension object for managed callers. Each wrapper holds a
 * pointer to the native object and a flag that says whether it owns it. Every method forwards to a
 * ModulePINVOKE entry point, then rethrows any exception the native side left pending. Read and
 * Write exchange the extension with a CMpeg2VideoCodingUnit, and the getters expose the video
 * format, colour description and display size. The static byte fields hold the native constant
 * values to compare those getters against. Lifetime runs through Dispose, the finalizer and the
 * native Acquire, Release and GetReferences calls, and Upcast builds a new owning wrapper from any
 * CObject.
 */
namespace Obratia.Dib {
public class CMpeg2VideoSequenceDisplayExtension : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef with this wrapper as its owner, so the wrapper cannot be
  /// collected while a native call using it is still running; it is reset to a zero handle once
  /// disposed.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must free the native object; it is cleared before the delete call so
  /// deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes cPtr without any checks; cMemoryOwn decides whether disposing this wrapper deletes the
  /// native object, so pass false for pointers whose lifetime is handled elsewhere.
  /// </summary>
  public CMpeg2VideoSequenceDisplayExtension(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null wrapper becomes a zero handle, so
  /// the native side receives a null pointer and no managed exception is raised here.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2VideoSequenceDisplayExtension obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMpeg2VideoSequenceDisplayExtension() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Serialised by lock(this). A zero handle makes repeat calls do nothing, and a non-owning
  /// wrapper only forgets its pointer without deleting the native object.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoSequenceDisplayExtension(swigCPtr);
        }
        // Zeroing the handle here means any later call through this wrapper passes a null pointer
        // to native code.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

/// <summary>
/// Hidden from code completion; Upcast uses it to get the native pointer for this object's CObject
/// interface, and it passes the raw handle rather than the HandleRef.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  /// <summary>
  /// Empty body, so Upcast returns its wrapper as constructed.
  /// </summary>
  public static void AutoUpcast(ref CMpeg2VideoSequenceDisplayExtension dibObject) {
  }
  /// <summary>
  /// Null input gives null. Otherwise the source is acquired and a new owning wrapper is made over
  /// its interface pointer; no type check is done here.
  /// </summary>
  public static CMpeg2VideoSequenceDisplayExtension Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    // Acquired first because the wrapper below is created as owning, and its Dispose will pass the
    // same pointer to the native delete call.
    dibObject.Acquire();
    CMpeg2VideoSequenceDisplayExtension ret = new CMpeg2VideoSequenceDisplayExtension(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

 public object DebugProperties {  get { return Module.DebugProperties.Create(this); }  }
  /// <summary>
  /// The pending-exception check runs after the chained constructor has stored the new pointer as
  /// owned, so if it throws, the finalizer still hands that pointer to the native delete call.
  /// </summary>
  public CMpeg2VideoSequenceDisplayExtension() : this(ModulePINVOKE.new_CMpeg2VideoSequenceDisplayExtension(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compare the result with PAL, NTSC, SECAM, MAC and VideoFormat_Unspecified below rather than
  /// with literal numbers.
  /// </summary>
  public byte GetVideoFormat() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetVideoFormat(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each constant is read from native code once, when the type is initialised, so the managed
  /// values match whatever the native library defines.
  /// </summary>
  public static readonly byte PAL = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_PAL_get();
  public static readonly byte NTSC = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_NTSC_get();
  public static readonly byte SECAM = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_SECAM_get();
  public static readonly byte MAC = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_MAC_get();
  public static readonly byte VideoFormat_Unspecified = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_VideoFormat_Unspecified_get();
  /// <summary>
  /// All three out bytes and the returned flag come from a single native call; the out values pair
  /// with the ColorPrimaries_, TransferCharacteristics_ and MatrixCoefficients_ constants below.
  /// </summary>
  public bool GetColorDescription(out byte color_primaries, out byte transfer_characteristics, out byte matrix_coefficients) {
    bool ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetColorDescription(swigCPtr, out color_primaries, out transfer_characteristics, out matrix_coefficients);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly byte ColorPrimaries_ITU_R_709 = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_ColorPrimaries_ITU_R_709_get();
  public static readonly byte ColorPrimaries_Unspecified = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_ColorPrimaries_Unspecified_get();
  public static readonly byte ColorPrimaries_ITU_R_470_2_M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_ColorPrimaries_ITU_R_470_2_M_get();
  public static readonly byte ColorPrimaries_ITU_R_470_2_B_G = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_ColorPrimaries_ITU_R_470_2_B_G_get();
  public static readonly byte ColorPrimaries_SMPTE_170M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_ColorPrimaries_SMPTE_170M_get();
  public static readonly byte ColorPrimaries_SMPTE_240M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_ColorPrimaries_SMPTE_240M_get();
  /// <summary>
  /// Compare against the ColorPrimaries_ constants above.
  /// </summary>
  public byte GetColorPrimaries() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetColorPrimaries(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly byte TransferCharacteristics_ITU_R_709 = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_TransferCharacteristics_ITU_R_709_get();
  public static readonly byte TransferCharacteristics_Unspecified = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_TransferCharacteristics_Unspecified_get();
  public static readonly byte TransferCharacteristics_ITU_R_470_2_M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_TransferCharacteristics_ITU_R_470_2_M_get();
  public static readonly byte TransferCharacteristics_ITU_R_470_2_B_G = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_TransferCharacteristics_ITU_R_470_2_B_G_get();
  public static readonly byte TransferCharacteristics_SMPTE_170M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_TransferCharacteristics_SMPTE_170M_get();
  public static readonly byte TransferCharacteristics_SMPTE_240M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_TransferCharacteristics_SMPTE_240M_get();
  /// <summary>
  /// Compare against the TransferCharacteristics_ constants above.
  /// </summary>
  public byte GetTransferCharacteristics() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetTransferCharacteristics(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static readonly byte MatrixCoefficients_ITU_R_709 = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_MatrixCoefficients_ITU_R_709_get();
  public static readonly byte MatrixCoefficients_Unspecified = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_MatrixCoefficients_Unspecified_get();
  public static readonly byte MatrixCoefficients_FCC = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_MatrixCoefficients_FCC_get();
  public static readonly byte MatrixCoefficients_ITU_R_470_2_B_G = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_MatrixCoefficients_ITU_R_470_2_B_G_get();
  public static readonly byte MatrixCoefficients_SMPTE_170M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_MatrixCoefficients_SMPTE_170M_get();
  public static readonly byte MatrixCoefficients_SMPTE_240M = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_MatrixCoefficients_SMPTE_240M_get();
  /// <summary>
  /// Compare against the MatrixCoefficients_ constants above.
  /// </summary>
  public byte GetMatrixCoefficients() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetMatrixCoefficients(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as a 16-bit value straight from the native object, with no scaling applied here.
  /// </summary>
  public ushort GetDisplayHorizontalSize() {
    ushort ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetDisplayHorizontalSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetDisplayVerticalSize() {
    ushort ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetDisplayVerticalSize(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null unit is sent as a null pointer via getCPtr. The outcome comes back as a Result wrapper
  /// that owns its native value, and only a pending native exception is thrown.
  /// </summary>
  public Result Read(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_Read(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null handling and Result ownership as Read.
  /// </summary>
  public Result Write(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_Write(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's CProperties object itself is passed by pointer to the native call; null becomes a
  /// null pointer.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code about the given type id, the kind of value GetCObjectType returns.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code yields null; otherwise the caller gets a CString that owns the
  /// native string.
  /// </summary>
  public virtual CString ToString() {
    nint cPtr = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_ToString(swigCPtr);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release only call into native code and leave swigCMemOwn unchanged, so the caller
  /// must pair them.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code on every call, never cached.
  /// </summary>
  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoSequenceDisplayExtension_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
