/*
 * Wraps a native MPEG-2 video picture header and exposes its temporal reference, picture type and
 * VBV delay as read-only values. A HandleRef and an ownership flag tie each wrapper to its native
 * object, and every call passes through ModulePINVOKE followed by a pending-exception check. The
 * static I, P and B bytes are loaded from native code so GetPictureType can be compared without
 * literal numbers. Read and Write pair the header with a CMpeg2VideoCodingUnit and report through
 * Result, and Upcast produces an owning wrapper from any CObject.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2VideoPictureHeader : CObject, global::System.IDisposable {
	/// <summary>
	/// Keeps this wrapper reachable during every P/Invoke call, so the finalizer cannot free the
	/// native object while a call is running.
	/// </summary>
	private System.Runtime.InteropServices.HandleRef swigCPtr;
	/// <summary>
	/// Set when this wrapper deletes the native object on dispose; cleared first so a second
	/// Dispose finds nothing to delete.
	/// </summary>
	protected bool swigCMemOwn;

	/// <summary>
	/// With cMemoryOwn false the wrapper only borrows the pointer and merely forgets it on dispose.
	/// </summary>
	public CMpeg2VideoPictureHeader(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}

	public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2VideoPictureHeader obj) {
		// Null maps to a zero handle, so a missing argument reaches native code as a null pointer.
		return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~CMpeg2VideoPictureHeader() {
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing) {
		// The lock covers the check and the reset, so Dispose and the finalizer cannot both
		// delete; the zeroed handle makes repeat calls no-ops.
		lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					swigCMemOwn = false;
					ModulePINVOKE.delete_CMpeg2VideoPictureHeader(swigCPtr);
				}
				swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
			}
		}
	}

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Native code supplies the CObject interface pointer for this object, and this wrapper becomes
    // the HandleRef's keep-alive target.
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2VideoPictureHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }


  public static void AutoUpcast(ref CMpeg2VideoPictureHeader dibObject) {
  }

  public static CMpeg2VideoPictureHeader Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The acquire comes before creating a wrapper that owns (true) and later deletes the pointer,
    // leaving the caller's object with its own hold.
    dibObject.Acquire();
    CMpeg2VideoPictureHeader ret = new CMpeg2VideoPictureHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

public object DebugProperties {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
}


  /// <summary>
  /// Allocates a native header owned by this wrapper, then throws if the native side recorded an
  /// error.
  /// </summary>
  public CMpeg2VideoPictureHeader() : this(ModulePINVOKE.new_CMpeg2VideoPictureHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public ushort GetTemporalReference() {
    // Any native error recorded during the call is thrown here instead of returning a value; all
    // members below check the same way.
    ushort ret = ModulePINVOKE.CMpeg2VideoPictureHeader_GetTemporalReference(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte GetPictureType() {
    // The raw byte is meant for comparison with the I, P and B constants.
    byte ret = ModulePINVOKE.CMpeg2VideoPictureHeader_GetPictureType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetVbvDelay() {
    ushort ret = ModulePINVOKE.CMpeg2VideoPictureHeader_GetVbvDelay(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CMpeg2VideoCodingUnit unit) {
    // A null unit travels as a zero handle; the outcome is an owned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoPictureHeader_Read(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoPictureHeader_Write(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoPictureHeader_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoPictureHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoPictureHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoPictureHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoPictureHeader_ToString(swigCPtr);
    // A zero pointer gives null; otherwise the CString owns the native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Operates on the native object's own reference handling, independent of swigCMemOwn.
    ModulePINVOKE.CMpeg2VideoPictureHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2VideoPictureHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoPictureHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Loaded once from native code at type initialization; use these rather than literals when
  /// testing GetPictureType.
  /// </summary>
  public readonly static byte I = ModulePINVOKE.CMpeg2VideoPictureHeader_I_get();

  public readonly static byte P = ModulePINVOKE.CMpeg2VideoPictureHeader_P_get();

  public readonly static byte B = ModulePINVOKE.CMpeg2VideoPictureHeader_B_get();

}

}
