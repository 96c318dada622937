/*
 * Wraps one native MPEG-4 AVC picture parameter set object behind a handle. Every member forwards
 * to a ModulePINVOKE entry point, then checks for an exception left pending by the native call and
 * rethrows it in managed code. Native lifetime is governed by swigCMemOwn: Dispose deletes the
 * native object only when the wrapper owns it, then zeroes the handle. Read and Write exchange the
 * parameter set with a NAL unit, given either a decoder configuration or a sequence parameter set,
 * and report through a Result.
 */
namespace Obratia.Dib {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class CMpeg4AvcPictureParameterSet : CObject, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each platform invoke call that receives the
  /// handle has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before the delete call, so a later
  /// Dispose or the finalizer never deletes it twice.
  /// </summary>
  protected bool swigCMemOwn;

  public CMpeg4AvcPictureParameterSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native callees receive a null pointer instead of
  /// managed code throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(CMpeg4AvcPictureParameterSet obj) { 
    if (obj == null) {
      return new HandleRef(null, IntPtr.Zero);
    }
    return obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~CMpeg4AvcPictureParameterSet() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises an explicit Dispose against the finalizer. After the first pass the handle
  /// is zero, so repeated calls do nothing but suppress finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ModulePINVOKE.delete_CMpeg4AvcPictureParameterSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /** @cond undocumented */
  [EditorBrowsable(EditorBrowsableState.Never)]
  HandleRef CObject.GetInterfaceCPtr() {
  // Asks the native side for the object's CObject interface pointer. Upcast wraps that pointer.
  return new HandleRef(this, ModulePINVOKE.CMpeg4AvcPictureParameterSet_CObject_GetInterfaceCPtr(swigCPtr.Handle));
  }
  /** @endcond */

  static public void AutoUpcast(ref CMpeg4AvcPictureParameterSet dibObject) {
  }

  /// <summary>
  /// Null in gives null out. Acquire is called on the source first because the wrapper built here
  /// owns the same native interface pointer and deletes it on Dispose, while the source keeps its
  /// own ownership. The pointer is wrapped as-is, with no type check.
  /// </summary>
  static public CMpeg4AvcPictureParameterSet Upcast(CObject dibObject) {
    if (dibObject == null) {
      return null;
    }
    dibObject.Acquire();
    CMpeg4AvcPictureParameterSet ret = new CMpeg4AvcPictureParameterSet(dibObject.GetInterfaceCPtr().Handle, true);
    AutoUpcast(ref ret);
    return ret;
  }

  public object DebugProperties {
    get { return Obratia.Dib.Module.DebugProperties.Create( this ); }
  }

  /// <summary>
  /// A zero native pointer yields null rather than an empty wrapper. The pending-exception check
  /// runs after wrapping, so if it throws, the created wrapper is left for the finalizer.
  /// </summary>
  static public CMpeg4AvcPictureParameterSet Create(uint format) {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSet_Create(format);
    CMpeg4AvcPictureParameterSet ret = (cPtr == IntPtr.Zero) ? null : new CMpeg4AvcPictureParameterSet(cPtr, true);
    AutoUpcast(ref ret);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns. Construction finishes before the
  /// pending-exception check can throw.
  /// </summary>
  public CMpeg4AvcPictureParameterSet() : this(ModulePINVOKE.new_CMpeg4AvcPictureParameterSet(), true) {
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetIdentifier() {
    uint ret = ModulePINVOKE.CMpeg4AvcPictureParameterSet_GetIdentifier(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSequenceParameterSetIdentifier() {
    uint ret = ModulePINVOKE.CMpeg4AvcPictureParameterSet_GetSequenceParameterSetIdentifier(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null config or nal reaches native code as a null pointer through getCPtr. The returned
  /// native result is wrapped as owned by the new Result.
  /// </summary>
  public Result Read(CMpeg4AvcDecoderConfiguration config, SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSet_Read(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit.getCPtr(nal)), true);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes its context from a decoder configuration.
  /// </summary>
  public Result Write(CMpeg4AvcDecoderConfiguration config, SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSet_Write__SWIG_0(swigCPtr, CMpeg4AvcDecoderConfiguration.getCPtr(config), SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit.getCPtr(nal)), true);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes its context from a sequence parameter set instead of a decoder
  /// configuration. Both overloads fill nal.
  /// </summary>
  public Result Write(CMpeg4AvcSequenceParameterSet sps, SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit nal) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSet_Write__SWIG_1(swigCPtr, CMpeg4AvcSequenceParameterSet.getCPtr(sps), SWIGTYPE_p_Obratia__Dib__CMpeg4AvcNalUnit.getCPtr(nal)), true);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native object populates the caller-supplied properties object, and success or failure
  /// comes back as a Result.
  /// </summary>
  public Result GetProperties(CProperties properties) {
    Result ret = new Result(ModulePINVOKE.CMpeg4AvcPictureParameterSet_GetProperties(swigCPtr, CProperties.getCPtr(properties)), true);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCObjectType() {
    uint ret = ModulePINVOKE.CMpeg4AvcPictureParameterSet_GetCObjectType(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Compares against the native object's type identifier.
  /// </summary>
  public virtual bool IsType(uint type) {
    bool ret = ModulePINVOKE.CMpeg4AvcPictureParameterSet_IsType(swigCPtr, type);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The hash comes from the native object, not from this wrapper's managed identity.
  /// </summary>
  public virtual int GetHashCode() {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSet_GetHashCode(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a native CString owned by the caller, or null when the native side returns no string.
  /// </summary>
  public virtual CString ToString() {
    IntPtr cPtr = ModulePINVOKE.CMpeg4AvcPictureParameterSet_ToString(swigCPtr);
    CString ret = (cPtr == IntPtr.Zero) ? null : new CString(cPtr, true);
    CString.AutoUpcast(ref ret);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Acquire and Release adjust the native reference count that GetReferences reports.
  /// </summary>
  public void Acquire() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSet_Acquire(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    ModulePINVOKE.CMpeg4AvcPictureParameterSet_Release(swigCPtr);
     if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReferences() {
    int ret = ModulePINVOKE.CMpeg4AvcPictureParameterSet_GetReferences(swigCPtr);
    if (ModulePINVOKE.SWIGPendingException.Pending) throw ModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
