/*
 * Wraps a native sequence extension object in the same way: a HandleRef plus an ownership flag,
 * forwarding through ModulePINVOKE, and a pending-exception check after each call. Lifetime runs
 * through Dispose, the finalizer or Upcast. Read and Write exchange the extension with a
 * CMpeg2VideoCodingUnit. Instance getters return the profile-and-level byte, the progressive flag
 * and the chroma format byte, and two static overloads turn such bytes into CString text.
 */
namespace Obratia.Dib {
public class CMpeg2VideoSequenceExtension : CObject, System.IDisposable {
  /// <summary>
  /// Native pointer held by this wrapper; Dispose zeroes it, after which calls pass a null pointer
  /// to native code.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; it is cleared first so deletion happens
  /// only once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes cPtr unchecked; pass false for cMemoryOwn when another owner frees the native object.
  /// </summary>
  public CMpeg2VideoSequenceExtension(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle for native calls.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2VideoSequenceExtension obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called, since Dispose suppresses finalization.
  /// </summary>
  ~CMpeg2VideoSequenceExtension() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked and repeatable: only a non-zero, owned pointer is deleted, and the handle is zeroed
  /// either way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg2VideoSequenceExtension(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
    }
  }

/// <summary>
/// Hidden from code completion; Upcast uses it to obtain the pointer for this object's CObject
/// interface.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2VideoSequenceExtension_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }

  public static void AutoUpcast(ref CMpeg2VideoSequenceExtension dibObject) {
  }
  /// <summary>
  /// Null gives null; otherwise the source is acquired and its interface pointer is wrapped as
  /// owned, with no type check.
  /// </summary>
  public static CMpeg2VideoSequenceExtension Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpeg2VideoSequenceExtension ret = new CMpeg2VideoSequenceExtension(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

 public object DebugProperties {  get { return Module.DebugProperties.Create(this); }  }
  /// <summary>
  /// Values fetched once from native code at type initialisation; compare GetChromaFormat results
  /// against these.
  /// </summary>
  public static readonly byte Chroma420 = ModulePINVOKE.CMpeg2VideoSequenceExtension_Chroma420_get();
  public static readonly byte Chroma422 = ModulePINVOKE.CMpeg2VideoSequenceExtension_Chroma422_get();
  public static readonly byte Chroma444 = ModulePINVOKE.CMpeg2VideoSequenceExtension_Chroma444_get();
  /// <summary>
  /// Static text lookup for a profile-and-level byte such as one returned by the instance
  /// GetProfileAndLevel; a zero native pointer returns null, otherwise the CString owns its native
  /// string.
  /// </summary>
  public static CString GetProfileAndLevel(byte profile_and_level) {
    nint cPtr = ModulePINVOKE.CMpeg2VideoSequenceExtension_GetProfileAndLevel__SWIG_0(profile_and_level);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same lookup for a chroma format byte such as Chroma420, with the same null and ownership
  /// rules.
  /// </summary>
  public static CString GetChromaFormat(byte chroma_format) {
    nint cPtr = ModulePINVOKE.CMpeg2VideoSequenceExtension_GetChromaFormat__SWIG_0(chroma_format);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Throws only after the owned pointer is stored, so the finalizer can still release it.
  /// </summary>
  public CMpeg2VideoSequenceExtension() : this(ModulePINVOKE.new_CMpeg2VideoSequenceExtension(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetProfileAndLevel() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceExtension_GetProfileAndLevel__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsProgressiveSequence() {
    bool ret = ModulePINVOKE.CMpeg2VideoSequenceExtension_IsProgressiveSequence(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetChromaFormat() {
    byte ret = ModulePINVOKE.CMpeg2VideoSequenceExtension_GetChromaFormat__SWIG_1(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null unit is sent as a null pointer; the outcome comes back as an owning Result, and only a
  /// pending native exception is thrown.
  /// </summary>
  public Result Read(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceExtension_Read(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null handling and Result ownership as Read.
  /// </summary>
  public Result Write(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceExtension_Write(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller's CProperties is passed by pointer to the native call.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoSequenceExtension_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoSequenceExtension_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoSequenceExtension_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoSequenceExtension_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer gives null; otherwise the returned CString owns its native string.
  /// </summary>
  public virtual CString ToString() {
    nint cPtr = ModulePINVOKE.CMpeg2VideoSequenceExtension_ToString(swigCPtr);
    CString ret = (cPtr == System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls native code only; swigCMemOwn is left unchanged, so Acquire and Release must be paired
  /// by the caller.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg2VideoSequenceExtension_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2VideoSequenceExtension_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoSequenceExtension_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
