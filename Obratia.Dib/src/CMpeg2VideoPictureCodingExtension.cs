/*
 * Exposes a native MPEG-2 picture coding extension through a managed wrapper. The wrapper holds a
 * HandleRef plus an ownership flag and forwards each call to ModulePINVOKE, then raises any
 * pending native error as a managed exception. Only getters are offered: picture structure,
 * top-field-first, repeat-first-field and progressive-frame. The static TopField, BottomField and
 * FramePicture values give callers something to compare GetPictureStructure against. Read and
 * Write exchange the extension with a CMpeg2VideoCodingUnit and return a Result, and Dispose or
 * the finalizer delete the native object only when it is owned.
 */
namespace Obratia.Dib {

using System;
using System.Runtime.InteropServices;

public class CMpeg2VideoPictureCodingExtension : CObject, global::System.IDisposable {
	/// <summary>
	/// The HandleRef target is this wrapper, which keeps it alive during each native call so
	/// finalization cannot race the call.
	/// </summary>
	private System.Runtime.InteropServices.HandleRef swigCPtr;
	/// <summary>
	/// Decides whether Dispose deletes the native object; it is reset before the delete so a
	/// repeated Dispose cannot delete twice.
	/// </summary>
	protected bool swigCMemOwn;

	/// <summary>
	/// Pass cMemoryOwn as false for a pointer whose lifetime is managed elsewhere; such a wrapper
	/// never deletes it.
	/// </summary>
	public CMpeg2VideoPictureCodingExtension(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}

	public static System.Runtime.InteropServices.HandleRef getCPtr(CMpeg2VideoPictureCodingExtension obj) {
		// For null the result is a zero handle rather than an exception, which lets optional
		// arguments reach native code as null pointers.
		return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	~CMpeg2VideoPictureCodingExtension() {
		// Finalizer cleanup is identical to explicit disposal because the disposing argument is
		// not consulted.
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing) {
		// Locking serializes the finalizer and Dispose; the first pass zeroes the handle and every
		// later pass finds zero and returns.
		lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					swigCMemOwn = false;
					ModulePINVOKE.delete_CMpeg2VideoPictureCodingExtension(swigCPtr);
				}
				// Non-owning wrappers reach this line too, dropping the borrowed pointer without
				// deleting it.
				swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
			}
		}
	}

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
    // The CObject view of the native object comes from native code, which may return a pointer
    // that differs from swigCPtr.
    return new System.Runtime.InteropServices.HandleRef(this, ModulePINVOKE.CMpeg2VideoPictureCodingExtension_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }


  public static void AutoUpcast(ref CMpeg2VideoPictureCodingExtension dibObject) {
  }

  public static CMpeg2VideoPictureCodingExtension Upcast(CObject dibObject) {
    if (dibObject == null)
      return null;
    // The source is acquired because the wrapper built next owns its pointer (true) and deletes it
    // on dispose; a null source short-circuits to null.
    dibObject.Acquire();
    CMpeg2VideoPictureCodingExtension ret = new CMpeg2VideoPictureCodingExtension(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

public object DebugProperties {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    get { return Obratia.Dib.Module.DebugProperties.Create(this); }
}


  /// <summary>
  /// Allocates and owns a fresh native object; a native construction error is thrown after the
  /// pointer is stored.
  /// </summary>
  public CMpeg2VideoPictureCodingExtension() : this(ModulePINVOKE.new_CMpeg2VideoPictureCodingExtension(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public byte GetPictureStructure() {
    // Returns a raw byte; match it against TopField, BottomField or FramePicture below.
    byte ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_GetPictureStructure(swigCPtr);
    // A recorded native error is thrown here and replaces the return value; the same check follows
    // each call in this class.
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTopFieldFirst() {
    bool ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_IsTopFieldFirst(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RepeatFirstField() {
    bool ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_RepeatFirstField(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsProgressiveFrame() {
    bool ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_IsProgressiveFrame(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Read(CMpeg2VideoCodingUnit unit) {
    // A null unit is sent as a zero handle; the owned Result carries the native success or
    // failure.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoPictureCodingExtension_Read(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result Write(CMpeg2VideoCodingUnit unit) {
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoPictureCodingExtension_Write(swigCPtr, CMpeg2VideoCodingUnit.getCPtr(unit)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result GetProperties(CProperties properties) {
    // Fills the given CProperties natively and reports the outcome in an owned Result.
    Result ret = new Result(ModulePINVOKE.CMpeg2VideoPictureCodingExtension_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_GetCObjectType(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_IsType(swigCPtr, type);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_GetHashCode(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_ToString(swigCPtr);
    // A zero pointer becomes null; otherwise the returned CString owns the native string.
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Acquire() {
    // These reference operations go straight to native code and leave swigCMemOwn unchanged.
    ModulePINVOKE.CMpeg2VideoPictureCodingExtension_Acquire(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg2VideoPictureCodingExtension_Release(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Each constant is fetched from native code once, when the type is initialized, so managed code
  /// never hard-codes the picture-structure values.
  /// </summary>
  public readonly static byte TopField = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_TopField_get();

  public readonly static byte BottomField = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_BottomField_get();

  public readonly static byte FramePicture = ModulePINVOKE.CMpeg2VideoPictureCodingExtension_FramePicture_get();

}

}
