/*
 * Wraps a native record object behind a handle so managed code can create one, read and set its
 * kind, target name, volume name and typed extended info strings, move it to or from a byte array,
 * and query its size and type. Each method passes the handle to a ModulePINVOKE function and then
 * rethrows any exception that the native call left pending. Objects the native side returns are
 * wrapped as owned, so their wrappers delete them when disposed. Disposal, whether explicit or
 * through the finalizer, deletes the native object at most once, under a lock on the instance.
 */
namespace Obratia.Dib {
  using System;
  using System.Runtime.InteropServices;

  public class CMpeg4AppleAliasRecord : CObject, IDisposable {
    /// <summary>
    /// Handle to the native object. The HandleRef keeps this wrapper reachable while a native call
    /// that uses it runs, and it is reset to zero once disposed.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper is responsible for deleting the native object; it is cleared before
    /// the delete so the deletion cannot run twice.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing native pointer without copying the object. Pass cMemoryOwn true only when
    /// this wrapper should delete the object on disposal; otherwise the native side keeps
    /// ownership.
    /// </summary>
    public CMpeg4AppleAliasRecord(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    new public static global::System.Runtime.InteropServices.HandleRef getCPtr(CMpeg4AppleAliasRecord obj) {
	    // A null wrapper maps to a zero handle, so a null argument reaches native calls as a null
	    // pointer.
	    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only when Dispose was never called, and passes false because other managed objects may
    /// already have been finalized.
    /// </summary>
    ~CMpeg4AppleAliasRecord() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      // After explicit disposal the native object is gone, so the finalizer is skipped.
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The lock keeps two concurrent Dispose calls from both passing the zero-handle check and
      // deleting the object twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            global::Obratia.Dib.ModulePINVOKE.delete_CMpeg4AppleAliasRecord(swigCPtr);
          }
          // The handle is zeroed whether or not the object was owned, so any later Dispose does
          // nothing and later calls pass a null pointer.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
        }
      }
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    global::System.Runtime.InteropServices.HandleRef CObject.GetInterfaceCPtr() {
      // Converts this object's pointer into the interface pointer the native side expects; Upcast
      // on other wrapper types reads it through this method.
      return new global::System.Runtime.InteropServices.HandleRef(this, global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_CObject_GetInterfaceCPtr(swigCPtr.Handle));
    }

    public static void AutoUpcast(ref CMpeg4AppleAliasRecord dibObject) {
    }

    new public static CMpeg4AppleAliasRecord Upcast(CObject dibObject) {
      if (dibObject == null)
        return null;
      else {
        // The source is acquired before its interface pointer is wrapped as owned, so the delete
        // that the new wrapper runs on disposal is matched by this acquisition rather than
        // consuming the source's hold.
        dibObject.Acquire();
        CMpeg4AppleAliasRecord ret = new CMpeg4AppleAliasRecord(dibObject.GetInterfaceCPtr().Handle, true);
        AutoUpcast(ref ret);
        return ret;
      }
    }

    new public object DebugProperties {
      get {
        return Obratia.Dib.Module.DebugProperties.Create(this);
      }
    }

    /// <summary>
    /// Creates a new native record owned by this wrapper. A failure recorded during construction is
    /// thrown here, after the handle has already been stored.
    /// </summary>
    public CMpeg4AppleAliasRecord() : this(global::Obratia.Dib.ModulePINVOKE.new_CMpeg4AppleAliasRecord(), true) {
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool IsDirectory() {
      // Every native call is followed by this check: errors raised on the native side are stored
      // and rethrown here as managed exceptions.
      bool ret = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_IsDirectory(swigCPtr);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetAliasKind(short kind) {
      // The native status object is wrapped as owned, so the caller's Result deletes it when
      // disposed.
      Result ret = new Result(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_SetAliasKind(swigCPtr, kind), true);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetTargetName() {
      global::System.IntPtr cPtr = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_GetTargetName(swigCPtr);
      // A zero pointer becomes null; otherwise the returned string is owned by its new wrapper and
      // is deleted when that wrapper is disposed.
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetTargetName(CString name) {
      // A null name is sent as a zero handle through getCPtr.
      Result ret = new Result(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_SetTargetName(swigCPtr, CString.getCPtr(name)), true);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetVolumeName() {
      global::System.IntPtr cPtr = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_GetVolumeName(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetVolumeName(CString name) {
      Result ret = new Result(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_SetVolumeName(swigCPtr, CString.getCPtr(name)), true);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public CString GetExtendedInfo(short type) {
      // The type argument selects which extended info entry is read; a zero pointer from the
      // native side yields null instead of an empty string.
      global::System.IntPtr cPtr = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_GetExtendedInfo(swigCPtr, type);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result SetExtendedInfo(short type, CString info) {
      Result ret = new Result(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_SetExtendedInfo(swigCPtr, type, CString.getCPtr(info)), true);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetSize() {
      uint ret = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_GetSize(swigCPtr);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result Read(CByteArray buffer) {
      // Only the buffer's handle crosses over; the work on its bytes happens natively, and the
      // outcome comes back as an owned Result.
      Result ret = new Result(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_Read(swigCPtr, CByteArray.getCPtr(buffer)), true);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Result Write(CByteArray buffer) {
      Result ret = new Result(global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_Write(swigCPtr, CByteArray.getCPtr(buffer)), true);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetCObjectType() {
      uint ret = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_GetCObjectType(swigCPtr);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    new public virtual bool IsType(uint type) {
      bool ret = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_IsType(swigCPtr, type);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared new rather than override, so calls through a variable typed as object, including
    /// hash-based collections, never reach this native hash.
    /// </summary>
    new public virtual int GetHashCode() {
      int ret = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_GetHashCode(swigCPtr);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a CString and hides rather than overrides, so string formatting and calls through
    /// object use the inherited ToString instead of this one.
    /// </summary>
    new public virtual CString ToString() {
      global::System.IntPtr cPtr = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_ToString(swigCPtr);
      CString ret = (cPtr == global::System.IntPtr.Zero) ? null : new CString(cPtr, true);
      CString.AutoUpcast(ref ret);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    new public void Acquire() {
      global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_Acquire(swigCPtr);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    new public void Release() {
      global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_Release(swigCPtr);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
    }

    new public int GetReferences() {
      int ret = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_GetReferences(swigCPtr);
      if (global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Pending) throw global::Obratia.Dib.ModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// These values are read from the native library once, when the class is first initialized; as
    /// readonly fields rather than constants they cannot serve as switch case labels or attribute
    /// arguments.
    /// </summary>
    public readonly static uint Type = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_Type_get();
    public readonly static short File = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_File_get();
    public readonly static short Directory = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_Directory_get();
    public readonly static short End = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_End_get();
    public readonly static short DirectoryName = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_DirectoryName_get();
    public readonly static short AbsolutePath = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_AbsolutePath_get();
    public readonly static short UnicodeTargetName = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_UnicodeTargetName_get();
    public readonly static short UnicodeVolumeName = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_UnicodeVolumeName_get();
    public readonly static short RelativePath = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_RelativePath_get();
    public readonly static short VolumePath = global::Obratia.Dib.ModulePINVOKE.CMpeg4AppleAliasRecord_VolumePath_get();
  }

}
