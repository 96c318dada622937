/*
 * Wraps a native MPEG-2 video GOP header object in a managed class. Each instance holds a
 * HandleRef to the native pointer and a flag saying whether it owns that pointer, and every method
 * forwards the handle to a ModulePINVOKE entry point. After each native call a pending-exception
 * check runs, so an error raised in native code surfaces as a thrown managed exception. The
 * drop-frame, closed-GOP and broken-link flags and the time code can be read and set directly.
 * Read and Write hand the header and a CMpeg2VideoCodingUnit to native code and report the outcome
 * as a Result.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2VideoGopHeader : CObject, global::System.IDisposable {
	/// <summary>
	/// The wrapper is the HandleRef's target, so it stays reachable for the length of each P/Invoke
	/// call and the finalizer cannot delete the native object mid-call.
	/// </summary>
	private System.Runtime.InteropServices.HandleRef swigCPtr;
	/// <summary>
	/// True while this wrapper must delete the native object when disposed; it is cleared just
	/// before the delete, so the delete runs at most once.
	/// </summary>
	protected bool swigCMemOwn;

	/// <summary>
	/// Pass true for cMemoryOwn only when this wrapper should delete the native object; with false,
	/// the pointer is borrowed and is only dropped on dispose.
	/// </summary>
	public CMpeg2VideoGopHeader(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}

	public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2VideoGopHeader obj) {
		// A null wrapper maps to a zero handle, so native functions receive a null pointer instead
		// of managed code throwing a NullReferenceException.
		return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~CMpeg2VideoGopHeader() {
		// The finalizer passes false, but Dispose(bool) ignores the flag, so finalization does the
		// same cleanup as an explicit Dispose.
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		// Finalization is suppressed after cleanup; by then the handle is already zero, so a later
		// finalizer pass would do nothing.
		global::System.GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing) {
		// The lock stops an explicit Dispose and the finalizer from both seeing a live handle at
		// once. Once the handle is zeroed, later calls skip the whole block.
		lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					swigCMemOwn = false;
					ModulePINVOKE.delete_CMpeg2VideoGopHeader(swigCPtr);
				}
				// The handle is cleared whether or not the wrapper owned it, so a borrowed pointer
				// is forgotten without being deleted.
				swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
			}
		}
	}

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // Native code converts this object's pointer into its CObject interface pointer, and the
    // result is wrapped with this object as the keep-alive target. Upcast on other types reads the
    // handle through this method.
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2VideoGopHeader_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }


  public static void AutoUpcast(ref CMpeg2VideoGopHeader dibObject) {
  }

  public static CMpeg2VideoGopHeader Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // Acquire runs before the owning wrapper (true) is built, so the new wrapper's later delete is
    // matched by this acquisition and the source keeps its own hold. A null input returns null
    // without any acquire.
    dibObject.Acquire();
    CMpeg2VideoGopHeader ret = new CMpeg2VideoGopHeader(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

public object DebugProperties {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
}


  /// <summary>
  /// Creates a new native object owned by this wrapper; if native construction recorded an error,
  /// it is thrown here, after the wrapper already holds the pointer.
  /// </summary>
  public CMpeg2VideoGopHeader() : this(ModulePINVOKE.new_CMpeg2VideoGopHeader(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetDropFrame() {
    bool ret = ModulePINVOKE.CMpeg2VideoGopHeader_GetDropFrame(swigCPtr);
    // If the native call recorded an error, it is thrown here and the returned value is discarded;
    // each member below repeats this check.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDropFrame(bool value) {
    ModulePINVOKE.CMpeg2VideoGopHeader_SetDropFrame(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four time-code parts come back as separate bytes through out parameters.
  /// </summary>
  public void GetTimeCode(out byte hours, out byte minutes, out byte seconds, out byte pictures) {
    ModulePINVOKE.CMpeg2VideoGopHeader_GetTimeCode(swigCPtr, out hours, out minutes, out seconds, out pictures);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result SetTimeCode(byte hours, byte minutes, byte seconds, byte pictures) {
    // The native outcome is wrapped in a Result that owns the returned pointer (true), so the
    // caller disposes of it like any other owned wrapper.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoGopHeader_SetTimeCode(swigCPtr, hours, minutes, seconds, pictures), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetClosedGop() {
    bool ret = ModulePINVOKE.CMpeg2VideoGopHeader_GetClosedGop(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClosedGop(bool value) {
    ModulePINVOKE.CMpeg2VideoGopHeader_SetClosedGop(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetBrokenLink() {
    bool ret = ModulePINVOKE.CMpeg2VideoGopHeader_GetBrokenLink(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBrokenLink(bool value) {
    ModulePINVOKE.CMpeg2VideoGopHeader_SetBrokenLink(swigCPtr, value);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Result Read(CMpeg2VideoCodingUnit unit) {
    // A null unit reaches native code as a zero handle through getCPtr. Success or failure comes
    // back in the owned Result unless a pending exception is thrown first.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoGopHeader_Read(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoGopHeader_Write(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    // Native code fills the supplied CProperties; the returned Result reports whether it
    // succeeded.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoGopHeader_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoGopHeader_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoGopHeader_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoGopHeader_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoGopHeader_ToString(swigCPtr);
    // A zero native pointer yields null; otherwise the CString takes ownership of the returned
    // string object.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // Acquire and Release act on the native object itself, not on the swigCMemOwn flag;
    // GetReferences reads back what native code reports.
    ModulePINVOKE.CMpeg2VideoGopHeader_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2VideoGopHeader_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoGopHeader_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
